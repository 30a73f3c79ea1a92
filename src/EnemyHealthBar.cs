/*
 * Each frame, shows the health of the object tagged "enemy" on a slider.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnemyHealthBar : MonoBehaviour
{
    public Slider slider;

    public enemyController enemy;

    void Start()
    {
    }

    void Update()
    {
        enemy = GameObject.FindWithTag("enemy").GetComponent<enemyController>();
        slider.value = enemy.health;

        // Raising the maximum makes the bar's full length match the highest health seen so far.
        if (enemy.health >= slider.maxValue)
        {
            slider.maxValue = enemy.health;
        }
    }
}
