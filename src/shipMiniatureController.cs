using UnityEngine;
using UnityEngine.SceneManagement;

public class shipMiniatureController : MonoBehaviour
{
    public Rigidbody2D rb;
    public Vector3 mouse;
    public float speed;
    private float angle;
    // Start is called before the first frame update
    void Start()
    {
        rb = this.gameObject.GetComponent<Rigidbody2D>();

        mouse = new Vector3(0, 0, 0);
    }

    // Update is called once per frame
    void Update()
    { 
        //rotate and move towards mouse cursor
        if (Input.GetButton("Fire1"))
        {
            mouse = this.transform.position - Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mouse = new Vector3(mouse.x, mouse.y, 0);


            angle = Mathf.Atan2(mouse.x, mouse.y) * Mathf.Rad2Deg;
            this.transform.rotation = Quaternion.Euler(new Vector3(0, 0, -angle + 270));


            rb.AddForce(Vector3.Normalize(mouse) * speed);

        }

    }


    
}
