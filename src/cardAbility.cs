/*
 * Applies a card's optional effects when play is called; each flag is checked on its own, so one
 * card can poison, grant ap, fuse shield and draw together.
 */
using UnityEngine;

public class cardAbility : MonoBehaviour {

    public bool poison;
    public int poisonDmg;
    public int poisonLast;
    public enemyController enemy;

    public bool apGain;
    public int apAmount;
    public shipController ship;

    public bool fuseShield;

    public bool steal;
    public int stealAmount;
    public cardDeck deck;

    public void play()
    {
        if (poison == true)
        {
            enemy = GameObject.FindWithTag("enemy").GetComponent<enemyController>();
            // Poison damage is replaced while duration stacks: 2 turns added to 3 remaining leaves
            // 5.
            enemy.poisonDamage = poisonDmg;
            enemy.poisonLast += poisonLast;
            enemy.poisoned = true;
        }
        if (apGain == true)
        {
            ship = GameObject.Find("ship").GetComponent<shipController>();
            ship.ap += apAmount;
        }
        if(fuseShield == true)
        {
            ship = GameObject.Find("ship").GetComponent<shipController>();
            // Moves all shield into health, so health 10 and shield 4 become 14 and 0.
            ship.health += ship.shield;
            ship.shield = 0;

        }
        if(steal == true)
        {
            deck = GameObject.Find("ship").GetComponent<cardDeck>();
            // One stealCard call per card on the ship's cardDeck.
            for(int i = 0; i < stealAmount; i++)
            {
                deck.stealCard();
            }
        }
    }
}
