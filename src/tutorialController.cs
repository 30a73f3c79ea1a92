/*
 * Shows the tutorial text and image only the first time Start runs while tutorialManager's
 * tutorialEnable is set, then clears that flag; since tutorialManager persists across loads, later
 * loads hide them.
 */
using UnityEngine;

public class tutorialController : MonoBehaviour {

    public tutorialManager tutorialmanager;
	
    public GameObject text;

    public GameObject image;
    // Use this for initialization
    void Start()
    {
        tutorialmanager = GameObject.Find("tutorialManager").GetComponent<tutorialManager>();
        // The text is refreshed before the visibility choice, even when it then ends up hidden.
        text.gameObject.GetComponent<tutorialText>().updateText();

        if (tutorialmanager.tutorialEnable)
        {
            text.SetActive(true);
            image.SetActive(true);
            tutorialmanager.tutorialEnable = false;
        }
        else
        {
            text.SetActive(false);
            image.SetActive(false);
        }
    }

    public void destroy()
    {
        Destroy(gameObject);
    }
}
