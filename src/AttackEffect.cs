/*
 * Flies this effect toward the scene object named "AttackEffectTarget" at speed units per second,
 * scaled by frame time, and destroys it on arrival.
 */
using UnityEngine;

public class AttackEffect : MonoBehaviour
{
    public int speed;
    Transform AttackEffectTarget;

    void Start()
    {
        AttackEffectTarget = GameObject.Find("AttackEffectTarget").transform;
    }

    void Update()
    {
        transform.position += Vector3.Normalize(AttackEffectTarget.position - transform.position) * speed * Time.deltaTime;

        // Only x and y are tested, each within 0.1, so a gap in z does not stop the arrival check.
        if (Mathf.Abs((AttackEffectTarget.position - transform.position).x) < 0.1f && Mathf.Abs((AttackEffectTarget.position - transform.position).y) < 0.1f){
            Destroy(gameObject);
        }
    }
}
