/*
 * Shifts each slot 5 units right per ID step, spawns that slot's card from the deck manager there,
 * and makes the nearest hand-tagged card its child. updateCard can be called again to replace the
 * card.
 */
using UnityEngine;

public class deckSliderPlacer : MonoBehaviour
{
    public int ID;
    public deckManager deck;
    int i;

    public GameObject[] allCards = new GameObject[40];
    public Vector3 closestCardDist = new Vector3(10,10,10);

    public GameObject closestCard;
    // Start is called before the first frame update
    void Start()
    {
        i = ID;
        // Each pass moves 5 units on x, so an ID of 3 ends 15 units right.
        while(i > 0)
        {
            this.gameObject.transform.position = new Vector3(this.transform.position.x+5, this.transform.position.y, this.transform.position.z);
            i--;
        }
        updateCard();
    
    }


    public void updateCard()
    {
        DestroyImmediate(closestCard);
        // Resets the search radius to the length of (10,10,10), about 17.3.
        closestCardDist = new Vector3(10,10,10);
        deck = GameObject.Find("deckManager").GetComponent<deckManager>();
        Instantiate(deck.deck[ID],this.transform.position,Quaternion.identity);

        allCards = GameObject.FindGameObjectsWithTag("cardHand");

        foreach(GameObject card in allCards)
        {
            // Uses <=, so among equally near cards the last one found wins, and each hit shrinks
            // the radius.
            if((this.transform.position - card.transform.position).magnitude <= closestCardDist.magnitude )
            {
                closestCard = card;
                closestCardDist = this.transform.position - card.transform.position;
            }
        }
        closestCard.transform.parent = this.transform;

    }
}
