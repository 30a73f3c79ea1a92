using UnityEngine;
using UnityEngine.SceneManagement;
/// <summary>
/// Every frame, destroys each hand card within 2 units of this object and counts the removals. When
/// the count reaches exactly 2, it steals one card from the ship's deck and resets the count.
/// </summary>
public class removeController : MonoBehaviour
{
    public cardDeck deck;
    public GameObject[] cards;
    int counter;
    // Start is called before the first frame update
    void Start()
    {
        deck= GameObject.Find("ship").GetComponent<cardDeck>();
    }

    // Update is called once per frame
    void Update()
    {
        cards = GameObject.FindGameObjectsWithTag("cardHand");

        foreach (GameObject card in cards)
        {
            if ((card.transform.position - this.transform.position).magnitude < 2)
            {
                Destroy(card);
            counter +=1;
            }
        }
        if (counter == 2)
            {
                deck.stealCard();
                counter = 0;
            }

    }

}
