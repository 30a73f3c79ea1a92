/*
 * Lets the player drag a hand card with the mouse and drop it on a free card space. Each frame the
 * card zooms when the mouse is near it, the nearest card space and nearest placed card are
 * measured, and while the button is held the card claims the ship's draggedCard and follows the
 * mouse. Releasing over a valid spot retags it "card" so other cards treat it as placed. The
 * animationManager's zoom and card_space flags pass this state to the animation side.
 */
using UnityEngine;

public class cardDrag : MonoBehaviour {
    /// <summary>
    /// Nearest-distance trackers, reset to 10 after each held-button step.
    /// </summary>
    float minCardDist = 10;
    float minCardSpaceDist = 10;
    bool played;
    public AudioClip soundCard;

    public shipController ship;
    Vector3 mousePosition;
    animationManager animator;
    public GameObject[] cardSpaces;
    public GameObject[] cards;
    Vector3 cardSpaceDist;
    Vector3 cardDist;

    void Start()
    {
        ship = GameObject.Find("ship").GetComponent<shipController>();
        animator = gameObject.GetComponent<animationManager>();
        cardSpaces = GameObject.FindGameObjectsWithTag("cardSpace");
    }

	void Update () {

        // Uses last frame's mouse position, before the refresh below, so a held card keeps
        // following even when the mouse leaves the zoom box.
        if (ship.draggedCard == gameObject)
        {
            transform.position = mousePosition;
        }

        mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        mousePosition = new Vector3(mousePosition.x, mousePosition.y, 0);
        // Zoom is cleared each frame and set again only while the mouse is within 4 in x and 0.5
        // in y.
        animator.zoom = false;
        cards = GameObject.FindGameObjectsWithTag("card");

        if (Mathf.Abs((mousePosition - transform.position).x) < 4 &&
            Mathf.Abs((mousePosition - transform.position).y) < 0.5f)
        {
            animator.zoom = true;

            foreach(GameObject c in cardSpaces)
            {
                cardSpaceDist = c.transform.position - transform.position;
                if(cardSpaceDist.magnitude < minCardSpaceDist)
                {
                    minCardSpaceDist = cardSpaceDist.magnitude;
                }
            }
            foreach (GameObject c in cards)
            {
                cardDist = c.transform.position - transform.position;
                if (cardDist.magnitude < minCardDist)
                {
                    minCardDist = cardDist.magnitude;
                }
            }

            if (Input.GetButton("Fire1"))
            {
                if (ship.draggedCard == gameObject || ship.draggedCard == null)
                {
                    // played lets the pickup sound play once per press; it is cleared on release.
                    if (played == false)
                    {
                        played = true;
                        AudioSource.PlayClipAtPoint(soundCard, new Vector3(0, 0, 0));
                    }
                    ship.draggedCard = gameObject;
                    transform.position = mousePosition;
                    // A valid spot needs a card space within 1.2 and no placed card within 1.5;
                    // otherwise the card stays tagged as held.
                    if (minCardSpaceDist < 1.2f && minCardDist > 1.5f)
                    {
                        animator.card_space = true;
                    }
                    else
                    {
                        animator.card_space = false;
                        gameObject.tag = "cardHand";
                    }
                    minCardSpaceDist = 10;
                    minCardDist = 10;
                    // Z gains 0.01 per unit of x and y minus 0.1, so a card dragged to (2, 3) gets
                    // z -0.05, layering it by position.
                    transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + 
                    0.01f*transform.position.y + 0.01f*transform.position.x -0.1f);
                }

            }
            if (Input.GetButtonUp("Fire1"))
            {
                if (animator.card_space)
                {
                    // A dropped card gets z 0.3 and the "card" tag that the nearest-card search
                    // and hand layout rely on.
                    transform.position = new Vector3(transform.position.x, transform.position.y, 0.3f);
                    gameObject.tag = "card";
                }
            }
            if (Input.GetButtonUp("Fire1"))
            {
                played = false;
            }

        }
    }
}
