/*
 * Pops up a yellow number for a change in enemy health: writing a nonzero damage_taken shows it
 * for about half a second, then the field is cleared to wait for the next value.
 */
using UnityEngine;
using UnityEngine.UI;

public class NumberEnemyHealth : MonoBehaviour
{
    public int damage_taken;
    public Text textContainer;
    /// <summary>
    /// Seconds a number stays visible once shown.
    /// </summary>
    private float time_active = 0.5f;
    float  time_counter;

    /// <summary>
    /// Time since start; the text is kept hidden while this is under two seconds.
    /// </summary>
    float counter;
    bool show;

    void Start()
    {
        textContainer.text = " ";
        show = false;
    }

    void Update()
    {
        counter += Time.deltaTime;
        time_counter += Time.deltaTime;
        if (time_counter > time_active && show)
        {
            show = false;
            time_counter = 0;
        }
        // A new value is taken only while nothing is shown, so one written during a display waits
        // until it hides.
        if (damage_taken != 0 && !show)
        {
            show = true;
            time_counter = 0;
            if (damage_taken > 0)
            {
                textContainer.text = "+" + damage_taken.ToString();
            }
            else
            {
                // Negatives already carry their minus sign, so -3 shows as " -3", while 2 shows as
                // "+2".
                textContainer.text = " " + damage_taken.ToString();
            }
            damage_taken = 0;
        }
        if(show)
        {
            textContainer.color = new Color(250, 250, 0, 255);
        }
        else
        {
            textContainer.color = new Color(250, 250, 0, 0);
        }
        if(counter < 2)
        {
            textContainer.color = new Color(250, 250, 0, 0);
        }
    }
}
