/*
 * While cheats are on, the ship's health is pinned every frame to the value it had when they were
 * switched on.
 */
using UnityEngine;

public class cheatController : MonoBehaviour {
    public bool cheats = false;
    public int fixedHealth;
    public shipController ship;

	void Start () {
        ship = GameObject.Find("ship").GetComponent<shipController>();
	}
	
	void Update () {
		if(cheats == true)
        {
            ship.health = fixedHealth;
        }
	}

    /// <summary>
    /// Toggles: the first call records health and enables cheats, the next call disables them.
    /// </summary>
    public void enableCheats()
    {
        if (cheats == false)
        {
            fixedHealth = ship.health;
            cheats = true;
            return;
        }
        cheats = false;
    }
}
