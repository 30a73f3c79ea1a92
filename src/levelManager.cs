using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Watches the main scene each frame and changes scene when the battle ends. When the enemy dies it
/// raises the persistent beaten-level count and loads the win scene or, from the fifth level on,
/// the end scene. A dead ship loads the lose scene. On the win and lose scenes, Space returns to
/// the map.
/// </summary>
public class levelManager : MonoBehaviour
{
    public levelBlocker blocker;
    private enemyController enemy;
    private shipController ship;
    // Start is called before the first frame update
    void Start()
    {
        blocker= GameObject.Find("levelBlocker").GetComponent<levelBlocker>();
    }

    // Update is called once per frame
    void Update()
    {
        Scene scene = SceneManager.GetActiveScene();
        if (scene.name == "mainScene")
        {
            // The ship and enemy are looked up again every frame while the main scene is active.
            ship = GameObject.Find("ship").GetComponent<shipController>();
            enemy = GameObject.FindWithTag("enemy").GetComponent<enemyController>();
        }
        //changing level and increasing the game difficulty
        if (scene.name == "mainScene"&&enemy.health <= 0 )
        {
            blocker.beatenLevels += 1;
            Debug.Log("level blocker count " + blocker.beatenLevels);
            // beatenLevels starts at 1, so the fourth win brings it to 5 and ends the game.
            if (blocker.beatenLevels >= 5)
            {
                Debug.Log("END GAME SCENE LOADED");
                SceneManager.LoadScene("endGame");
            }
            else
            {
                Debug.Log("WIIIIIIIIIIIIIIN GAME SCENE LOADED");
                SceneManager.LoadScene("WinScene");
            }

        }



        //losing the level when the ship is destroyed
        if (scene.name == "mainScene" && ship.health <= 0)
        {
            
            SceneManager.LoadScene("LoseScene");

        }

        if (scene.name == "WinScene"||scene.name == "LoseScene")
        {
            if (Input.GetKeyDown(KeyCode.Space))
            {
                SceneManager.LoadScene("MapScene");
            }

        }

    }

}
