/*
 * Gives the enemy one random action per play call, using the enemyController on the same object
 * and the ship's shipController found at Start. A poisoned enemy may first spend its turn trying
 * to cure itself. Otherwise a single roll chooses between poisoning the player, shielding, or
 * healing. Each option except healing has its own success roll, so a chosen action can still do
 * nothing.
 */
using UnityEngine;

public class enemyAbility : MonoBehaviour
{
    public enemyController controller;
    public int poisonDmg;
    public int poisonLast;
    public int pHitChance;

    public int rpSuccessChance;

    public int shieldAmount;
    public int gsSuccessChance;

    public int dHealthAmount;

    public shipController ship;

    /// <summary>
    /// These are cumulative thresholds on one 0–100 roll. With the defaults, 50 and 75 give a
    /// 50/25/25 split between poison, shield and heal.
    /// </summary>
    public int playerpoisonchance = 50;
    public int getshieldchance = 75;
    public int gethealthchance = 100;

    public bool removePoisonenemy;
    
    
    
    // Start is called before the first frame update
    void Start()
    {
        ship = GameObject.Find("ship").GetComponent<shipController>();
        controller = this.gameObject.GetComponent<enemyController>();
    }

    public void play()
    {
            //if enemy is poisoned, there is a 50% chance enemy will cure
            if (controller.poisoned && removePoisonenemy)
            {
                // The turn is spent even when the cure roll inside RemovePoison fails.
                if (Random.value * 100 < 50)
                {
                    RemovePoison();
                    return;
                }
            }
            // Random.value lies between 0 and 1, so this roll is a float from 0 to 100.
            float enemyRandom = Random.value * 100;
            //50% chance enemy will poison player
            if (enemyRandom <= playerpoisonchance)
            {
            
                Poisonplayer();
                
            }
            //25% chance enemy will shield itself
            else if (enemyRandom <= getshieldchance)
            {
            
                GetShield();
            
            }
            //25% chance enemy will heal itself
            else
            {

                GetHealth();
            
            }
        return;
    }



    void Poisonplayer()
    {

        // A poison hit overwrites any poison already on the ship rather than adding to it.
        if (Random.value * 100 < pHitChance)
        {
            ship.PoisonPlayer(poisonDmg, poisonLast);
        }

    }

    void RemovePoison()
    {
        
        if (Random.value * 100 < rpSuccessChance)
        {
            controller.poisoned = false;
            controller.poisonLast = 0;
            controller.poisonDamage = 0;
        }
    }

    void GetShield()
    {
        
        if (Random.value * 100 < gsSuccessChance)
        {
            controller.shield = controller.shield + shieldAmount;
        }
    }


    void GetHealth()
    {
        
        // Healing always succeeds.
        controller.health += dHealthAmount;

    }


}
