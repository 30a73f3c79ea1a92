using UnityEngine;
using UnityEngine.SceneManagement;
/// <summary>
/// Holds the ship's health, shield, action points and the card being dragged, along with poison
/// state applied by enemies. play is meant to run at the end of each turn and applies any active
/// poison.
/// </summary>
public class shipController : MonoBehaviour
{
    public int health;
    public int shield;
    public int ap;
    public GameObject draggedCard;
    public int poisonLast;
    public int poisonDmg;
    public int poisonturns;
    public int poisonvalue;
    public int oneShotvalue;
    public int oneShotturns;
    // Update is called once per frame
    void Update()
    {
        // Releasing the fire button drops whatever card was being dragged.
        if (Input.GetButtonUp("Fire1"))
        {
            draggedCard = null;
        }

    }


    /// <summary>
    /// The parameters shadow the fields of the same names. The poison is stored in poisonLast and
    /// poisonDmg, replacing any earlier poison.
    /// </summary>
    public void PoisonPlayer(int poisonvalue, int poisonturns)
    {
        poisonLast = poisonturns;
        poisonDmg = poisonvalue;
    }

    //call this function at end of turn
    public void play()
    {
        //playe poisoned Damage
        if (poisonDmg != 0)
        {
            poisonUpdate();
        }
    }

    /// <summary>
    /// The shield absorbs poison first. For example, shield 2 and poison 5 leaves shield 0 and
    /// takes 3 health.
    /// </summary>
    public void poisonUpdate()
     {
        //playe poisoned Damage
        if (shield > poisonDmg)
        {
                
                shield -= poisonDmg;
                
            
        }
        else
        {
                
                health -= (poisonDmg - shield);
                shield = 0;
                
            
        }
        poisonLast--;
        // When the last turn runs out, poisonDmg returns to 0, so play stops calling this method.
        if (poisonLast == 0)
        {
            poisonDmg = 0;
        }
        
     }
}
