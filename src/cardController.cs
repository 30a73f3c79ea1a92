/*
 * Stores the ap cost a card carries; it has no behaviour of its own.
 */
using UnityEngine;

public class cardController : MonoBehaviour {
    public int apCost;
}
