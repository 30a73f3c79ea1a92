/*
 * Applies a fixed hit to the ship: the shield absorbs the damage first and the rest comes off
 * health. The amount is then reported to the player feedback display.
 */
using UnityEngine;

public class enemyDamage : MonoBehaviour
{
    public int damageAmount;
    public enemyController enemy;
    public shipController ship;

    public NumberPlayerFeedback ship_feedback;

    // Start is called before the first frame update
    void Start()
    {
        enemy = GameObject.FindWithTag("enemy").GetComponent<enemyController>();
        ship= GameObject.Find("ship").GetComponent<shipController>();

        ship_feedback = GameObject.Find("Player_damaged_feedback").GetComponent<NumberPlayerFeedback>();
    }

    public void play()
    {

        // The ship is looked up again on each hit instead of reusing the reference found in Start.
        ship = GameObject.Find("ship").GetComponent<shipController>();
        //player damage
        if (ship.shield > damageAmount)
        {
            
            ship.shield -= damageAmount;
        }
        else
        {
            //reduce health with damage
            ship.health -= damageAmount-ship.shield;
            ship.shield = 0;
        }
        

        // The full damage is reported as a negative number, even when the shield absorbed it.
        ship_feedback.damage_taken = - damageAmount;

    }
}
