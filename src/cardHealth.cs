/*
 * Adds healthAmount to the ship's health when played, with no upper cap here.
 */
using UnityEngine;

public class cardHealth : MonoBehaviour {
    public int healthAmount;
    public shipController ship;

    public void play()
    {
        ship = GameObject.Find("ship").GetComponent<shipController>();
        ship.health += healthAmount;
    }
}
