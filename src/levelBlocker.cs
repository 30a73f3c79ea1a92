using UnityEngine;

/// <summary>
/// Holds the count of beaten levels and keeps it across scene loads.
/// </summary>
public class levelBlocker : MonoBehaviour
{   
    public int beatenLevels = 1;
    
    void Awake()
    {
        DontDestroyOnLoad(this);
    }
}
