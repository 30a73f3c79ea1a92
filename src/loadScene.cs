/*
 * Level button that loads its scene only once levelBlocker's beatenLevels reaches levelNum,
 * tinting its image red while locked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class loadScene : MonoBehaviour {

    public int levelNum;
    public string scene;
    public levelBlocker blocker;
    public Image mySprite;

    void Start()
    {
        blocker = GameObject.Find("levelBlocker").GetComponent<levelBlocker>();

        // With levelNum 3, two beaten levels keep it locked and three unlock it.
        if(blocker.beatenLevels < levelNum)
        {
            mySprite.color = new Color(255, 0, 0);
        }
    }

    public void load()
    {
        if (blocker.beatenLevels >= levelNum)
        {
            SceneManager.LoadScene(scene);
        }
    }
}
