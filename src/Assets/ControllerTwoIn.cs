/*
 * Acts as one input of a ControllerOut: IN becomes true once a placed, linked cable stays in its
 * trigger, and nothing here resets it.
 */
using UnityEngine;

public class ControllerTwoIn : MonoBehaviour
{

    CableCollisions cab;
    Cable cab_object;

    public bool IN;
    void Start()
    {
    
    }

    void OnTriggerStay2D(Collider2D other)
    {
        cab = other.GetComponent<CableCollisions>();
        if (other.gameObject.tag == "Cable")
        {
            cab_object = cab.Cable_Object.GetComponent<Cable>();
            if (cab_object.Linked && cab_object.Placed)
            {
                IN = true;
            }
        }

    }

    void Update()
    {

    }

}
