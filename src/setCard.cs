using UnityEngine;

/// <summary>
/// Replaces the deck slot currently centred in the slider with the card chosen in the card
/// carousel, then refreshes that slot and the copy counter. The carousel's x position selects an
/// index into cardIndexer.allCards. Every cardSpace at x 0 writes that card into deckManager.deck
/// at its slider ID.
/// </summary>
public class setCard : MonoBehaviour
{
    public GameObject[] deckCards = new GameObject[40];
    public int cardToAdd;
    public GameObject deck;
    public cardCounter counter;
    // Start is called before the first frame update
    public void Start()
    {
        deck = GameObject.Find("deckManager");
    }
    public void setCards()
    
    {
        //get cards from aditional deck
        switch (GameObject.Find("allCardHandler").transform.position.x)
        {
            case -15:
                cardToAdd = 6;
                break;
            case -10:
                cardToAdd = 3;
                break;
            case -5:
                cardToAdd = 5;
                break;
            case 0:
                cardToAdd = 1;
                break;
            case 5:
                cardToAdd = 0;
                break;
            case 10:
                cardToAdd = 2;
                break;
            case 15:
                cardToAdd = 4;
                break;
                
        }        

            
        //change deck accordingly

        deckCards = GameObject.FindGameObjectsWithTag("cardSpace");
        
        foreach(GameObject card in deckCards)
        {
                // Only the slot sitting exactly at the centre is overwritten.
                if(card.transform.position.x == 0){
                    deck.GetComponent<deckManager>().deck[card.GetComponent<deckSliderPlacer>().ID] = deck.GetComponent<cardIndexer>().allCards[cardToAdd]; 
                    card.GetComponent<deckSliderPlacer>().updateCard();
                }
        }
        // The counter is refreshed last so that it counts the updated deck.
        counter.updateNumbers();

    }
    
}
