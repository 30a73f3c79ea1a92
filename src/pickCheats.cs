using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Persists across scenes and stores which enemy enemyGenerator should spawn. enemy1 to enemy3
/// select prefab indices 0 to 2, and random returns generation to a random roll.
/// </summary>
public class pickCheats : MonoBehaviour
{
    public bool picked;
    public int enemy;
    void Awake()
    {
        DontDestroyOnLoad(this);
    }
    public void enemy1(){
        picked = true;
        enemy = 0;
    }
    public void enemy2(){
        picked = true;
        enemy = 1;
    }
    public void enemy3(){
        picked = true;
        enemy = 2;
    }
    public void random(){
        picked = false;
    }
}
