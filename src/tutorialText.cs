/*
 * Shows a sequence of tutorial messages in a Text, typing each one out character by character.
 * Each call to updateText picks the message for the current step, starts typing it and advances
 * the step; the call after the fifth message calls destroy on the tutorialController. Typing runs
 * through Invoke, with writeText rescheduling itself every 0.07 seconds until the whole buffer has
 * been written.
 */
using UnityEngine;
using UnityEngine.UI;

public class tutorialText : MonoBehaviour {

    public Text text;

    public tutorialController control;

    private string buffer;

    //slot 0 is the beginning of the speech
    private string text0 =  "Hey, up here.\n\r" +
                            "I'm the chiken that is going to guide you until you become a full on sailor.\n\r" +
                            "You'll become the King of Sails in no time thanks to my help. Just click next to continue.";
    private string text1 =  "Look, is an evil sea moster. They are pretty common on this sea...\n\r" +
                            "Lets show it what we are made of. Look to the right, those are your crewmen and women." +
                            "You'll be able to send them to the battle by draging them into your ship (on the bottom of the screen).";
    private string text2 =  "Be aware of your actions points (AP), they are displayed on the purple left bar. " +
                            "All your crew (excep of us, the chikens) will consume AP, and will only by playable if you have enoght AP for them. " +
                            "Their AP cost will be displayed on the little number on the top left corner of each sailor. ";
    private string text3 =  "Every sailor have diferent atributes, they are displayed at the on the left. " +
                            "They can heal, deal damage and give you shield. The recycle icon is the descard zone, " +
                            "if you feel like a sailor just wont be useful you can drag it into it and it will be played later. " +
                            "For every two sailors discarted a new sailor will jump into your hand ready to fight.";
    private string text4 =  "On the top left you have your health and shield, while in the top centered is the sea monster's.\n\r" +
                            "Lets go, send that monster back pit it came from";

    /// <summary>
    /// Index of the next message; updateText increments it after every call, so successive calls
    /// step through 0 to 4.
    /// </summary>
    private int textCounter = 0;

    public void updateText () {
        switch (textCounter)
        {
            case 0: buffer = text0; break;
            case 1: buffer = text1; break;
            case 2: buffer = text2; break;
            case 3: buffer = text3; break;
            case 4: buffer = text4; break;
            default: control.destroy(); break;
        }
        InitTextWrite();
        textCounter++;
	    }

    /// <summary>
    /// Number of characters of buffer still to be typed.
    /// </summary>
    private int textToWrite;

    private void InitTextWrite()
    {
        textToWrite = buffer.Length;
        this.text.text = "";
        // Stops any typing still pending from a previous message, so two messages never interleave
        // in the same Text.
        CancelInvoke("writeText");
        writeText();
    }

    private void writeText()
    {
        // buffer.Length - textToWrite is the index of the next character: for a 10-character
        // buffer, 10 left gives index 0 and 1 left gives index 9.
        this.text.text += buffer[buffer.Length - textToWrite];
        textToWrite -= 1;
        if (textToWrite > 0)
        {
            Invoke("writeText", 0.07f);
        }
    }
}
