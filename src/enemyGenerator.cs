/*
 * Spawns one enemy prefab at this object's position, either random or the one picked in
 * pickCheats. Shortly afterwards it steals four cards from the ship's cardDeck.
 */
using UnityEngine;


public class enemyGenerator : MonoBehaviour
{
    public cardDeck deck;
    public GameObject[] enemyPrefabs;

    public int enemyTypePrefab; // 0 is normal-o, 1 is shield, 2 is attack

    public pickCheats cheats;


    // Start is called before the first frame update
    void Start()
    {
        cheats = GameObject.Find("enemyPickCheats").GetComponent<pickCheats>();
        CreateEnemy();

        

    }

    
    
    public void CreateEnemy()
    {
        if (!cheats.picked)
        {
            // Integer Random.Range excludes its upper bound, so this yields 0, 1 or 2.
            enemyTypePrefab = Random.Range(0, 3);
        }
        else
        {
            enemyTypePrefab = cheats.enemy;
        }
        Instantiate(enemyPrefabs[enemyTypePrefab]).transform.position = this.transform.position;   //spawn random enemy
        

        deck = GameObject.Find("ship").GetComponent<cardDeck>();
        // The cards are stolen 0.1 seconds later, not in the same frame.
        Invoke("stealCard", 0.1f);

    }

    void stealCard()
    {
        for (int i = 0; i < 4; i++)
        {
            deck.stealCard();
        }
    }
}
