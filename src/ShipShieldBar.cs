/*
 * Shows the ship's shield on a slider, starting its maximum at the shield value seen in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShipShieldBar : MonoBehaviour {
    public Slider slider;
    public shipController ship;

	void Start () {
        ship = GameObject.Find("ship").GetComponent<shipController>();
        slider.maxValue = ship.shield;
    }

    void Update()
    {
        ship = GameObject.Find("ship").GetComponent<shipController>();
        slider.value = ship.shield;
        // The maximum rises with a larger shield and never falls, so a spent shield shows as an
        // empty bar.
        if(ship.shield >= slider.maxValue)
        {
            slider.maxValue = ship.shield;
        }
    }
}
