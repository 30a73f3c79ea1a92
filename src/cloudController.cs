/*
 * Makes the sprite follow the mouse each frame, showing it white while Fire1 is held and fully
 * transparent otherwise.
 */
using UnityEngine.UI;
using UnityEngine;

public class cloudController : MonoBehaviour 
{
    public Vector3 mouse;
    void Start()
    {
        mouse = new Vector3(0, 0 ,0);
    }
    void Update()
    {
        if (Input.GetButton("Fire1"))
        {
            gameObject.GetComponent<SpriteRenderer>().color =new Color(1, 1, 1, 255);
        }
        else
        {
            gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 0);
        }
        mouse = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // Zeroing z drops the depth that ScreenToWorldPoint takes from the camera, so the sprite
        // stays on the scene plane.
        mouse = new Vector3(mouse.x, mouse.y, 0);
        transform.position = mouse;
    }
}
