/*
 * Adds shieldAmount to the ship's shield when played; the ship is found in Start, so play needs
 * Start to have run.
 */
using UnityEngine;

public class cardShield : MonoBehaviour {
    public int shieldAmount;
    public shipController ship;

    void Start()
    {
        ship = GameObject.Find("ship").GetComponent<shipController>();
    }

    public void play()
    {
        ship.shield += shieldAmount;
    }
}
