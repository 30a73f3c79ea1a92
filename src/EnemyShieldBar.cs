/*
 * Each frame, shows the shield of the object tagged "enemy" on a slider.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnemyShieldBar : MonoBehaviour {
    public Slider slider;
    public enemyController enemy;

	void Start ()
    {
    }

    void Update()
    {
        enemy = GameObject.FindWithTag("enemy").GetComponent<enemyController>();
        slider.value = enemy.shield;
        // Raising the maximum makes the bar's full length match the highest shield seen so far.
        if (enemy.shield >= slider.maxValue)
        {
            slider.maxValue = enemy.shield;
        }
    }
}
