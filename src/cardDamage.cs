/*
 * Deals damageAmount to the enemy tagged "enemy", shield first, with any excess going to health.
 */
using UnityEngine;

public class cardDamage : MonoBehaviour {
    public int damageAmount;
    public enemyController enemy;

    public void play()
    {
        enemy = GameObject.FindWithTag("enemy").GetComponent<enemyController>();

        // Damage equal to the shield goes to the other branch: 5 against shield 5 leaves health
        // unchanged and shield 0.
        if (damageAmount < enemy.shield)
        {
            enemy.shield -= damageAmount;
        }
        else
        {
            enemy.health -= damageAmount - enemy.shield;
            enemy.shield = 0;
        }

    }
}
