/*
 * Writes the round count as "Rounds: n/10" each frame while show is set, and blanks the text
 * otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class KOEnemyCounter : MonoBehaviour
{
    public int counter;
    public Text textContainer;
    public bool show;

    void Update()
    {
        if (show)
        {
            textContainer.text = "Rounds: " + counter.ToString() + "/10";
        }
        else
        {
            textContainer.text = " ";
        }
    }
}
