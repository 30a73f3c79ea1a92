/*
 * Destroys its own object 1.5 seconds after it starts, via Invoke.
 */
using UnityEngine;

public class TurnPassFeedBack : MonoBehaviour {
     
    void Start()
    {
        Invoke("destroy", 1.5f);
    }

    void destroy()
    {
        Destroy(gameObject);
    }

}
