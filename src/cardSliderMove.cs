/*
 * Moves a slider object in steps of 5 world units within fixed bounds. The left and right moves
 * then ask the card counter to refresh its numbers, even when the slider did not move.
 */
using UnityEngine;

public class cardSliderMove : MonoBehaviour
{
    
    public GameObject slider;
    public float rightOffset;
    public float leftOffset;
    public cardCounter counter;
    public void moveRight()
    {
        // The bound is checked before the step is taken, so x can end up to 5 past rightOffset.
        // For example, with rightOffset 12, x can go from 10 to 15.
        if(slider.transform.position.x < rightOffset){
            slider.transform.position = new Vector3(slider.transform.position.x + 5, slider.transform.position.y, slider.transform.position.z);
        }
        counter.updateNumbers();
    }

    public void moveLeft()
    {
        // leftOffset is given as a positive distance and negated here.
        if(slider.transform.position.x > -leftOffset){
            slider.transform.position = new Vector3(slider.transform.position.x + -5, slider.transform.position.y,slider.transform.position.z);
        }
        counter.updateNumbers();
    }
    public void moveUp()
    {
        // Vertical moves use fixed bounds of ±10 and do not refresh the counter.
        if(slider.transform.position.y < 10){
            slider.transform.position = new Vector3(slider.transform.position.x, slider.transform.position.y + 5, slider.transform.position.z);
        }
    }

    public void moveDown()
    {
        if(slider.transform.position.y > -10){
            slider.transform.position = new Vector3(slider.transform.position.x, slider.transform.position.y + -5,slider.transform.position.z);
        }
    }
}
