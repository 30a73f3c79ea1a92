/*
 * Shows the ship's health on a slider whose maximum starts at the health found in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShipHealthBar : MonoBehaviour
{
    public Slider slider;
    public shipController ship;

    void Start()
    {
        ship = GameObject.Find("ship").GetComponent<shipController>();
        slider.maxValue = ship.health;
    }

    void Update()
    {
        ship = GameObject.Find("ship").GetComponent<shipController>();
        slider.value = ship.health;

        // The maximum only grows: healing from 30 to 35 raises the cap to 35.
        if (ship.health >= slider.maxValue)
        {
            slider.maxValue = ship.health;
        }
    }
}
