/*
 * Snaps a card back to its hand slot at x 5.7 whenever it is neither zoomed nor over a card space,
 * once cardHand has placed it.
 */
using UnityEngine;

public class cardPlacing : MonoBehaviour {

    animationManager animator;
    float starting_position = -0.1011785f;
    public bool moved;

	void Start () {
        animator = gameObject.GetComponent<animationManager>();
        starting_position = transform.position.y;
    }

    /// <summary>
    /// Called by cardHand after it moves the card, so the snap-back y becomes the new slot.
    /// </summary>
    public void updatePos()
    {
        moved = true;
        starting_position = transform.position.y;
    }
	
	void Update () {
        if (animator.zoom == false && animator.card_space == false && moved == true)
        {
            transform.position = new Vector3(5.7f, starting_position, starting_position*0.01f);
        }
    }
}
