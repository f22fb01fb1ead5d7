/*
 * Links a controller with two inputs: once both ControllerTwoIn objects report IN and no bomb has
 * set boom, it plays its set animation and sound and then marks itself Linked, so neighbouring
 * cables and the lamp can pick up power.
 */
using UnityEngine;
using System.Collections;

public class ControllerOut : MonoBehaviour {

    public GameObject Controller;

    public AudioClip ControllerOn;

    public bool Linked;

    public GameObject ControllerObject1;
    public GameObject ControllerObject2;

    ControllerTwoIn Controller1;
    ControllerTwoIn Controller2;

    int x;

    private Animator anim;

    CableCollisions cab;
    Cable cab_object;

    public bool boom;
    // Use this for initialization
	void Start () {
        anim = Controller.GetComponent<Animator>();
        Controller1 = ControllerObject1.GetComponent<ControllerTwoIn>();
        Controller2 = ControllerObject2.GetComponent<ControllerTwoIn>();
	}
    IEnumerator SlowAction()
    {
        anim.SetBool("Set", true);
        this.audio.PlayOneShot(ControllerOn);
        // Linked becomes true only after this wait, on a later frame than the animation start.
        yield return new WaitForSeconds(0.001f);
        Linked = true;
    }
	// Update is called once per frame
	void Update () {
	    // x limits this to a single start.
	    if(Controller1.IN && Controller2.IN && x ==0 && !boom) {
	        StartCoroutine(SlowAction());
	        x = 1;
	    }
	}
}
