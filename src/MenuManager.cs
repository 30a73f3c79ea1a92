/*
 * Quits the application when ExitNow is called, logging a message first.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuManager : MonoBehaviour {

    public void ExitNow()
    {
        Debug.Log("Game is exiting");
        Application.Quit();
    }

}
