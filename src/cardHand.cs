/*
 * Lays out every object tagged "cardHand" in a column at this object's x, spaced by handSize
 * divided by the card count.
 */
using UnityEngine;

public class cardHand : MonoBehaviour {

    public GameObject[] cards;
    public int handSize = 8;
    int cardAmount;
    int cardNum;

    public void fixCardPlace()
    {
        cards = GameObject.FindGameObjectsWithTag("cardHand");
        cardAmount = cards.Length;

        foreach(GameObject card in cards)
        {
            card.GetComponent<cardPlacing>().moved = false;
            cardNum += 1;
            // Integer division: 3 cards give step 2 and y values 3, 1, -1, while more than 8 cards
            // give step 0; with no cards the loop never runs.
            card.transform.position = new Vector3(transform.position.x, 5 - cardNum * (handSize / cardAmount), transform.position.y * 0.01f);
            card.GetComponent<cardPlacing>().updatePos();
        }
        cardAmount = 0;
        cardNum = 0;

    }

	
}
