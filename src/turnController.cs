/*
 * Resolves a turn when turn() is called. Cards tagged card are sorted into three table slots by x
 * position and played left to right while the ship's AP covers their cost; cards that cannot be
 * afforded go back to the hand. Afterwards the ship gains one AP, the ship and the enemy act if
 * the enemy still has health, the deck on this object draws a card, and a feedback object appears
 * one second later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class turnController : MonoBehaviour
{
    public GameObject[] cards;

    /// <summary>
    /// Slot 0 is left, 1 is middle and 2 is right; a slot stays null when no card sits there.
    /// </summary>
    public GameObject[] tableCards = new GameObject[3] {null, null, null};

    public shipController ship;
    public enemyController enemy;

    public GameObject HealPrefab;
    public GameObject ShieldPrefab;
    public GameObject AttackPrefab;
    public GameObject APPrefab;

    public NumberEnemyHealth healthbar_feedback;

    public GameObject turnFeedback;

    void Start()
    {
        ship = this.gameObject.GetComponent<shipController>();
    }




    //card execution
    public void turn()
    {
        enemy = GameObject.FindWithTag("enemy").GetComponent<enemyController>();


        cards = GameObject.FindGameObjectsWithTag("card");
        tableCards = new GameObject[3] {null, null, null};

        foreach (GameObject card in cards)
        {
            // The bands split at x = -1.5 and 1.5, so x -2 goes to slot 0, x 0 to slot 1 and x 2
            // to slot 2. Two cards in one band leave only the last one found.
            if (card.transform.position.x < -1.5)
            {
                tableCards[0] = card;
            }
            else if (card.transform.position.x < 1.5)
            {
                tableCards[1] = card;
            }
            else
            {
                tableCards[2] = card;
            }
        }

        Debug.Log("execurtion order: ");
        foreach (GameObject card in tableCards)
        {
            if (card != null)
            {
                Debug.Log(card.gameObject.name);
                // AP is checked card by card in slot order, so an earlier card can use up AP a
                // later one needs. With 3 AP and costs of 2 and 2, only the left card plays.
                if (ship.ap >= card.GetComponent<cardController>().apCost)
                {
                    // Cost is paid before effects, and a card with several card components runs
                    // every matching branch below.
                    ship.ap -= card.GetComponent<cardController>().apCost;
                    //check for correct card type and execute accordingly
                    if (card.GetComponent<cardShield>())
                    {
                        Instantiate(ShieldPrefab).transform.position = card.transform.position;
                        card.GetComponent<cardShield>().play();
                    }
                    if (card.GetComponent<cardDamage>())
                    {
                        Instantiate(AttackPrefab).transform.position = card.transform.position;
                        healthbar_feedback.damage_taken = healthbar_feedback.damage_taken - card.GetComponent<cardDamage>().damageAmount;
                        card.GetComponent<cardDamage>().play();
                    }
                    if (card.GetComponent<cardAbility>())
                    {
                        card.GetComponent<cardAbility>().play();
                        if(card.GetComponent<cardAbility>().poison)
                        {
                            Instantiate(AttackPrefab).transform.position = card.transform.position;
                        }
                        if(card.GetComponent<cardAbility>().apGain)
                        {
                            Instantiate(APPrefab).transform.position = card.transform.position;
                        }
                    }
                    if (card.GetComponent<cardHealth>())
                    {
                        Instantiate(HealPrefab).transform.position = card.transform.position;
                        card.GetComponent<cardHealth>().play();
                    }
                    //destroy and end turn
                    Destroy(card);
                }
                else
                {
                    card.GetComponent<Animator>().SetBool("table", false);
                    // Retagging as cardHand keeps the next turn's search for card-tagged objects
                    // from finding it.
                    card.tag = "cardHand";
                    card.GetComponent<animationManager>().card_space = false;
                }
            }
        }

        //manage ap
        ship.ap++;

        if (enemy.health > 0)
        {
            ship.play();
            enemy.play();
        }

        //refill player hand
        this.gameObject.GetComponent<cardDeck>().stealCard();

        // Invoke calls turnEndFeedback by name after one second.
        Invoke("turnEndFeedback",1.0f);
    }

    void turnEndFeedback()
    {
        Instantiate(turnFeedback, (new Vector3(0f, 0f, 0f)), Quaternion.identity);
    }


}
