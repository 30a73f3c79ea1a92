/*
 * Toggles cheats through cheatController and shows CHEATS ON or CHEATS OFF; its own flag flips
 * alongside, so both flags must start equal to stay in step.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class enableCheats : MonoBehaviour {

    public cheatController cheat;
    public bool cheats;
    public Text text;

    public void Start()
    {
        cheat = GameObject.Find("cheatController").GetComponent<cheatController>();
    }
    
    public void enable()
    {
        cheat.enableCheats();
        if(cheats == false)
        {
            text.text = "CHEATS ON";
            cheats = true;
            return;
        }
        text.text = "CHEATS OFF";
        cheats = false;
    }
}
