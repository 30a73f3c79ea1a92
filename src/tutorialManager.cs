using UnityEngine;

public class tutorialManager : MonoBehaviour {

    public bool tutorialEnable = true;

    // Use this for initialization
    void Awake () {
        DontDestroyOnLoad(this);
	
	}

}
