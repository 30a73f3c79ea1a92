using UnityEngine;
using UnityEngine.SceneManagement;

public class creditsRoll : MonoBehaviour
{// Start is called before the first frame update
    void Start()
    {
        this.transform.position = new Vector3(0f, 0f, -10f);
    
    }

    // Update is called once per frame
    void Update()
    {
        this.transform.position -= new Vector3(0, 1 * Time.deltaTime,  0);
        if (this.transform.position.y < -53f)
        {
            SceneManager.LoadScene("MenuScene");
        }
        
    }

    
}
