/*
 * Mirrors the ship's ap on a slider with a fixed maximum of 20, looking the ship up by name each
 * frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShipAPBar : MonoBehaviour
{
    public Slider slider;
    public shipController ship;

    void Start()
    {
        slider.maxValue = 20;
    }

    void Update()
    {
        ship = GameObject.Find("ship").GetComponent<shipController>();
        slider.value = ship.ap;
    }
}
