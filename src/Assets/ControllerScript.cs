/*
 * Links a single-input controller once a placed, linked cable or a reactor stays in its trigger,
 * unless its bomb has already set boom. It then plays its animation and sound and marks itself
 * Linked, which CableCollisions and Boom read.
 */
using UnityEngine;
using System.Collections;

public class ControllerScript : MonoBehaviour {

    public AudioClip ControllerOn;

    public bool Linked;

    public GameObject Controller;

    CableCollisions cab;
    Cable cab_object;

    Animator anim;

    int x;
    public bool boom;
	// Use this for initialization
	void Start () {
        anim = Controller.GetComponent<Animator>();
	}

    void OnTriggerStay2D(Collider2D other)
    {
        cab = other.GetComponent<CableCollisions>();
        if (other.gameObject.tag == "Cable")
        {
            cab_object = cab.Cable_Object.GetComponent<Cable>();
            if (cab_object.Linked && cab_object.Placed && x == 0 && !boom)
            {
                StartCoroutine(SlowAction());
                // x keeps the coroutine from restarting on later trigger-stay steps.
                x = 1;
            }
        }

        if (other.gameObject.tag == "Reactor" && x == 0 && !boom)
        {
           StartCoroutine(SlowAction());
           x = 1;
        }
    }

    IEnumerator SlowAction()
    {
        anim.SetBool("Set",true);
        this.audio.PlayOneShot(ControllerOn);
        yield return new WaitForSeconds(0.001f);
        Linked = true;
    }
	// Update is called once per frame
	void Update () {
	}
}
