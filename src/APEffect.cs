/*
 * Flies this effect toward the scene object named "APEffectTarget", found once in Start, and
 * destroys the effect when it arrives.
 */
using UnityEngine;

public class APEffect : MonoBehaviour
{
    public int speed;
    Transform APEffectTarget;

    void Start()
    {
        APEffectTarget = GameObject.Find("APEffectTarget").transform;
    }

    void Update()
    {
        transform.position += Vector3.Normalize(APEffectTarget.position - transform.position) * speed * Time.deltaTime;

        // Arrival ignores z: only the x and y gaps must each drop below 0.1.
        if (Mathf.Abs((APEffectTarget.position - transform.position).x) < 0.1f && Mathf.Abs((APEffectTarget.position - transform.position).y) < 0.1f)
        {
            Destroy(gameObject);
        }
    }
}
