/*
 * Holds an enemy's stats and runs its turn: play triggers enemyAbility and enemyDamage, ticks
 * poison, then applies a rule chosen by enemyType. Type 0 counts turns toward a ten-turn knockout
 * of the ship, type 1 regenerates health up to 20, and type 2 raises its attack at set turns.
 * Poison ticks report to the floating health number, and the round counter is shown only for type
 * 0.
 */
using UnityEngine;

public class enemyController : MonoBehaviour {

    public int damage;
    public int health;
    public int shield;
    public bool poisoned;
    public int poisonLast;
    public int poisonDamage;
    public enemyAbility ability;
    public turnController turn;
    public enemyDamage eDamage;
    public int otkturns;
    public int passiveHealth;
    public int StateTurns;
    public int FirstStage;
    public int SecondStage;
    public int ThrirdStage;
    public shipController ship;
    public enemyController enemy;
    public int enemyType;

    public NumberEnemyHealth enemy_feedback;
    public KOEnemyCounter KOfeedback;

    void Start()
    {
        // play depends on the ability and feedback objects found here, so Start must run first.
        ability = gameObject.GetComponent<enemyAbility>();
        turn = GameObject.Find("ship").GetComponent<turnController>();
        ship = GameObject.Find("ship").GetComponent<shipController>();
        KOfeedback = GameObject.Find("KOEnemyCounter").GetComponent<KOEnemyCounter>();
        enemy_feedback = GameObject.Find("Number_enemy_health").GetComponent<NumberEnemyHealth>();
        // The enemy field points at whichever object has the "enemy" tag, and PassiveHealth heals
        // that object.
        enemy = GameObject.FindWithTag("enemy").GetComponent<enemyController>();
        if(enemyType == 0)
        {
            KOfeedback.show = true;
        }
    }

    public void play()
    {
        // Fetched on every play, before UpdateState reads its damageAmount.
        eDamage = gameObject.GetComponent<enemyDamage>();
        ability.play();
        eDamage.play();
        if (poisoned)
        {
            UpdatePoison(); 
        }
        if (enemyType == 0)
        {
            KOfeedback.show = true;
            UpdateOtk();
        }
        if (enemyType == 1)
        {
            PassiveHealth();
        }
        if (enemyType == 2)
        {
            UpdateState();
        }
    }

    public void UpdatePoison()
    {
        // Poison hits shield first, and a shield no larger than the damage is emptied with the
        // excess taken from health: 3 against shield 1 removes 2 health.
        if (shield > poisonDamage)
        {
            shield=shield-poisonDamage;
        }
        else
        {
            health-= poisonDamage - shield;
            shield = 0;
        }
        poisonLast--;
        // Subtracting makes the popup show a negative, such as -3.
        enemy_feedback.damage_taken -= poisonDamage;

        if (poisonLast <= 0)
        {
            poisoned = false;
        }
    }
    public void UpdateOtk()
    {
        otkturns++;
        KOfeedback.counter = otkturns;
        // On the tenth counted turn the ship's health and shield are zeroed.
        if (otkturns == 10)
        {
            ship.health = 0;
            ship.shield = 0;
        }
    }

    public void PassiveHealth()
    {
        // One point per turn while below 20, so health stops at 20.
        if (enemy.health < 20)
        {
            enemy.health++;
        }

    }

    public void UpdateState()
    {
        StateTurns++;
        // Turns 1 to 6 leave damage as it is; turns 7 and 13 each add one to a positive damage, so
        // 2 becomes 3 and then 4.
        if (StateTurns <= 6 && StateTurns >= 0)
        {
            if (eDamage.damageAmount > 0)
            {
                eDamage.damageAmount += 0;
            }
        }
        else if (StateTurns == 7)
        {
            if (eDamage.damageAmount > 0)
            {
                eDamage.damageAmount += 1;
            }
        }
        else if (StateTurns == 13)
        {
            if (eDamage.damageAmount > 0)
            {
                eDamage.damageAmount += 1;
            }
        }

    }
}
