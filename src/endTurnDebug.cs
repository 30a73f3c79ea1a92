using UnityEngine;

public class endTurnDebug : MonoBehaviour
{
    public turnController turn;

    // Start is called before the first frame update
    void Start()
    {
        turn = GameObject.Find("ship").GetComponent<turnController>();
    }

    
    public void endTurn()
    {
        Debug.Log("end turn");
        turn.turn();
    }
}
