/*
 * Each frame copies the zoom and card_space flags into the Animator's show and table bools.
 */
using UnityEngine;

public class animationManager : MonoBehaviour {
    public bool zoom;
    public bool card_space;
    public Animator anim;

	void Start () {
        anim = gameObject.GetComponent<Animator>();
	}

	void Update () {
        anim.SetBool("show", zoom);
        anim.SetBool("table", card_space);
	}
}
