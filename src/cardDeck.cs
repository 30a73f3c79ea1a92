/*
 * Shuffles the 40-card deck array taken from deckManager and, on stealCard, spawns the next card
 * into the hand, cycling back to the first card after the last.
 */
using UnityEngine;

public class cardDeck : MonoBehaviour {
    public GameObject[] allCards;
    public GameObject[] cards;
    public GameObject[] cardHand;
    public int[] usedList;
    bool used;
    int randGen;
    public int cardPos = 0;
    int usedCardPos = 0;
    public turnController turn;

    void Start () {
        allCards = GameObject.Find("deckManager").GetComponent<cardIndexer>().allCards;
        turn = GameObject.Find("ship").GetComponent<turnController>();
        cards = GameObject.Find("deckManager").GetComponent<deckManager>().deck;
        suffle();
    }

    public void suffle()
    {
        // Each of the 40 slots swaps with a random slot from 0 to 39, since the upper bound of the
        // int Range is exclusive.
        for(int i = 0; i < 40; i++)
        {
            randGen = Random.Range(0, 40);
            GameObject holder = cards[i];
            cards[i] = cards[randGen];
            cards[randGen] = holder;
        }
    }

    public void stealCard()
    {
        cardHand = GameObject.FindGameObjectsWithTag("cardHand");
        // The hand holds at most 7 cards; with 7 or more held the draw does nothing, though the
        // wrap check still runs.
        if(cardHand.Length < 7)
        {
            Instantiate(cards[cardPos]);
            gameObject.GetComponent<cardHand>().fixCardPlace();
            cardPos += 1;
        }
        // Wraps to 0 after card 39 without reshuffling.
        if(cardPos == 40)
        {
            cardPos = 0;
        }
    }
}
