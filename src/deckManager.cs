/*
 * Builds the default 40-card deck from the cardIndexer catalogue and keeps this object across
 * scene loads, so later scenes can still find it by name.
 */
using UnityEngine;

public class deckManager : MonoBehaviour {

    public GameObject[] deck = new GameObject[40];
    public cardDeck cardDeck;

	void Start () {
        defaultDeck();
    }

    // Use this for initialization
    void Awake()
    {
        // Runs in Awake, before Start, so the object is marked to survive scene changes before the
        // deck is built.
        DontDestroyOnLoad(this);
    }

    public void defaultDeck()
    {
        // Slots by catalogue entry: 0-3 get 0, 4-8 get 4, 9-11 get 3, 12-18 get 2, 19-23 get 5,
        // 24-36 get 1, 37-39 get 6, which is 4+5+3+7+5+13+3 = 40 and needs at least 7 catalogue
        // entries.
        for (int i = 0; i < 4; i++)
        {
            deck[i] = gameObject.GetComponent<cardIndexer>().allCards[0];
        }
        for (int i = 0; i < 5; i++)
        {
            deck[i + 4] = gameObject.GetComponent<cardIndexer>().allCards[4];
        }
        for (int i = 0; i < 3; i++)
        {
            deck[i + 9] = gameObject.GetComponent<cardIndexer>().allCards[3];
        }
        for (int i = 0; i < 7; i++)
        {
            deck[i + 12] = gameObject.GetComponent<cardIndexer>().allCards[2];
        }
        for (int i = 0; i < 5; i++)
        {
            deck[i + 19] = gameObject.GetComponent<cardIndexer>().allCards[5];
        }
        for (int i = 0; i < 13; i++)
        {
            deck[i + 24] = gameObject.GetComponent<cardIndexer>().allCards[1];
        }
        for (int i = 0; i < 3; i++)
        {
            deck[i + 37] = gameObject.GetComponent<cardIndexer>().allCards[6];
        }
    }
}
