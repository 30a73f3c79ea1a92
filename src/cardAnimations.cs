/*
 * Drives a card between hand and table: a hand card slides in when the mouse is near, follows the
 * mouse while dragged, and is marked for the table when released beside a free card space. The
 * ship's draggedCard is shared by all cards so only one can be held, and the "card" and "cardHand"
 * tags tell placed cards from held ones.
 */
using UnityEngine;

public class cardAnimations : MonoBehaviour {
    public bool hand;
    public bool table;
    public bool inTable;
    public shipController ship;
    Vector3 mousePos;
    Vector3 handPos;
    public Animator anim;
    float starty;
    public GameObject[] cardSpaces;
    public GameObject[] cards;
    Vector3 cardSpaceDist;
    Vector3 cardDist;
    /// <summary>
    /// Running minimums for the drag search, reset to 10 after each search so the next frame starts
    /// fresh.
    /// </summary>
    float minCardSpaceDist = 10;
    float minCardDist = 10;

    void Start () {
        anim = gameObject.GetComponent<Animator>(); 
        starty = transform.position.y;
        ship = GameObject.Find("ship").GetComponent<shipController>();
        cardSpaces = GameObject.FindGameObjectsWithTag("cardSpace");
    }

	void Update () {
        mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // Z is zeroed so distance checks use only the screen plane.
        mousePos = new Vector3(mousePos.x, mousePos.y, 0);

        // Releasing the button while the last drag was over a valid space places the card on the
        // table.
        if (Input.GetButtonUp("Fire1") && table)
        {
            inTable = true;
            gameObject.tag = "card";
        }

        if (!inTable)
        {
            handPos = transform.position;
            // Z follows y scaled by 0.01, so a card at y 2 sits at z 0.02 and lower cards sit
            // nearer.
            transform.position = new Vector3(handPos.x, handPos.y, handPos.y * 0.01f);
            // When the mouse is over 2 away in x or 0.3 in y, the card is tucked back to x 6.7.
            if (Mathf.Abs((mousePos - transform.position).x) > 2 || Mathf.Abs((mousePos - transform.position).y) > 0.3f)
            {
                anim.SetBool("show", false);
                transform.position = new Vector3(6.7f, handPos.y, handPos.y * 0.01f);
            }
            else
            {
                anim.SetBool("show", true);
                if (Input.GetButton("Fire1"))
                {
                    // Dragging starts only if no card, or this one, holds the ship's draggedCard.
                    if (ship.draggedCard == gameObject || ship.draggedCard == null)
                    {
                        ship.draggedCard = gameObject;
                        transform.position = mousePos;
                        cards = GameObject.FindGameObjectsWithTag("card");
                        foreach (GameObject c in cardSpaces)
                        {
                            cardSpaceDist = c.transform.position - transform.position;
                            if (cardSpaceDist.magnitude < minCardSpaceDist)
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
                        // A valid drop needs a card space within 0.5 and no placed card within
                        // 1.5; a space at 0.3 with the nearest card at 2 sets table.
                        if (minCardSpaceDist < 0.5f && minCardDist > 1.5f)
                        {
                            table = true;
                        }
                        else
                        {
                            table = false;
                        }
                        minCardSpaceDist = 10;
                        minCardDist = 10;
                    }
                    else
                    {
                        table = false;
                    }
                }
                else
                {
                    table = false;
                }
            }
            if (table)
            {
                anim.SetBool("table", true);
            }
            else
            {
                anim.SetBool("table", false);
            }
        }
        if (inTable)
        {
            // A placed card is picked back up by pressing within 3 units of it.
            if ((mousePos - transform.position).magnitude < 3f && Input.GetButtonDown("Fire1"))
            {
                inTable = false;
            }
        }
        else
        {
            // Every frame off the table the card is retagged as held, so hand layout counts it and
            // the drop search skips it.
            gameObject.tag = "cardHand";
        }
    }
}
