using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows how many copies of one card the deck holds. The card is picked from the horizontal
/// position of the cards carousel, and the count goes to a text label. Start finds the deckManager
/// and counts once. After that, updateNumbers must be called again whenever the deck or carousel
/// changes.
/// </summary>
public class cardCounter : MonoBehaviour
{
    public deckManager deck;
    public GameObject cardToCount;
    public Text text;
    public GameObject cards;
    public GameObject cowOfShields;
    public GameObject fastChiken;
    public GameObject blackWizard;
    public GameObject orangeBloop;
    public GameObject acidBloop;
    public GameObject hitAndSteal;
    public GameObject whiteWizard;
    
    // Start is called before the first frame update
    void Start()
    {
        deck = GameObject.Find("deckManager").GetComponent<deckManager>();
        updateNumbers();
    }

    public void updateNumbers()
    {
        // Positions are matched exactly. If x sits between these steps, cardToCount keeps its
        // previous choice.
        if(cards.transform.position.x == 0){
            cardToCount = fastChiken;
        }
        if(cards.transform.position.x == 5){
            cardToCount = cowOfShields;
        }
        if(cards.transform.position.x == 10){
            cardToCount = blackWizard;
        }
        if(cards.transform.position.x == 15){
            cardToCount = acidBloop;
        }
        if(cards.transform.position.x == -5){
            cardToCount = hitAndSteal;
        }
        if(cards.transform.position.x == -10){
            cardToCount = orangeBloop;
        }
        if(cards.transform.position.x == -15){
            cardToCount = whiteWizard;
        }
        // Counts entries by reference. For example, a deck with three fastChiken entries at x 0
        // displays "x3".
        int i = 0;
        foreach(GameObject card in deck.deck)
        {
            if(card == cardToCount){
                i ++;
            }
        }
        text.text = "x"+i;
    }
}
