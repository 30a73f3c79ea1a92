/*
 * Holds the catalogue of card objects that deckManager and cardDeck index into.
 */
using UnityEngine;

public class cardIndexer : MonoBehaviour {
    public GameObject[] allCards;
}
