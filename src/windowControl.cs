using UnityEngine;

/// <summary>
/// Persists across scenes and toggles fullscreen mode whenever toggleFull is called.
/// </summary>
public class windowControl : MonoBehaviour
{
    void Awake()
    {
        DontDestroyOnLoad(this);
    }
    public void toggleFull()
    {
        Screen.fullScreen = !Screen.fullScreen;
    }
}
