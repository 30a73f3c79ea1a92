/*
 * Forwards the enemy1, enemy2, enemy3 and random calls unchanged to the pickCheats component on
 * the scene object named "enemyPickCheats", which Start must find first.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class setCheats : MonoBehaviour {

    public pickCheats cheats;

    private void Start()
    {
        cheats = GameObject.Find("enemyPickCheats").GetComponent<pickCheats>();
    }

    public void enemy1()
    {
        cheats.enemy1();
        return;
    }

    public void enemy2()
    {
        cheats.enemy2();
        return;
    }

    public void enemy3()
    {
        cheats.enemy3();
        return;
    }

    public void random()
    {
        cheats.random();
        return;
    }
}
