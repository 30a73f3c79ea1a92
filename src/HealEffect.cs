/*
 * Moves this heal effect toward the object named "HealingEffectTarget" along the normalized
 * direction, so its speed does not depend on the distance.
 */
using UnityEngine;

public class HealEffect : MonoBehaviour
{
    public int speed;
    Transform HealingEffectTarget;

    void Start()
    {
        HealingEffectTarget = GameObject.Find("HealingEffectTarget").transform;
    }

    void Update()
    {
        transform.position += Vector3.Normalize(HealingEffectTarget.position - transform.position) * speed * Time.deltaTime;

        // Destroyed once x and y each lie within 0.1 of the target; z is not compared.
        if (Mathf.Abs((HealingEffectTarget.position - transform.position).x) < 0.1f && Mathf.Abs((HealingEffectTarget.position - transform.position).y) < 0.1f)
        {
            Destroy(gameObject);
        }
    }
}
