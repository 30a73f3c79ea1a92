/*
 * Tints an image to show whether the enemy is poisoned: green while enemyController.poisoned is
 * true, red otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnemyPoison : MonoBehaviour {

    public enemyController enemy;

    public Image image;

	// Use this for initialization
	void Start () {
        image.color = new Color(150, 0, 0, 255);

    }
	
	// Update is called once per frame
	void Update () {
        // The enemy is looked up by the "enemy" tag every frame, so a replaced enemy is picked up
        // without rewiring.
        enemy = GameObject.FindWithTag("enemy").GetComponent<enemyController>();

        if(enemy.poisoned == true)
        {
            image.color = new Color(0, 250, 0, 255); 
        }
        if (enemy.poisoned == false)
        {
            image.color = new Color(250, 0, 0, 255);
        }

    }
}
