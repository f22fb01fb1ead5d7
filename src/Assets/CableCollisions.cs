/*
 * Spreads power between cables: a placed cable becomes Linked, and its sprite switches to the
 * linked version for its category, when it enters a "Reactor" trigger or stays touching a linked
 * cable, a linked "Controller" or a linked "Out". Because neighbours check each other on every
 * physics step, a link that starts at a reactor travels one contact at a time along a chain of
 * placed cables and controllers. Nothing here clears Linked.
 */
using UnityEngine;

public class CableCollisions : MonoBehaviour {

    SpriteRenderer Sprite_Renderer;

    public Sprite texture_Select_A;
    public Sprite texture_Notselect_A;
    public Sprite texture_Linked_A;
    public Sprite texture_Placed_A;

    public Sprite texture_Select_B;
    public Sprite texture_Notselect_B;
    public Sprite texture_Linked_B;
    public Sprite texture_Placed_B;

    public GameObject Cable_Object;

    Cable cable;

    CableCollisions cab;
    Cable cab_object;


	// Use this for initialization
	void Start () {
        // Cable_Object holds the Cable component, so this is the same renderer that Cable.Update
        // changes.
        Sprite_Renderer = Cable_Object.GetComponent<SpriteRenderer>();
        cable = Cable_Object.GetComponent<Cable>();
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        // The reactor is checked only on entry, so this branch does not link a cable that is
        // placed while it already overlaps a reactor.
        if (other.gameObject.tag == "Reactor" && cable.Placed)
        {
            if (cable.Categorie == "A")
            {
                Sprite_Renderer.sprite = texture_Linked_A;
                cable.Linked = true;
            }
            else
            {
                Sprite_Renderer.sprite = texture_Linked_B;
                cable.Linked = true;
            }
        }
    }

    void OnTriggerStay2D(Collider2D other)
    {
        // cab is dereferenced only inside the "Cable" branch, so other tagged objects need no
        // CableCollisions.
        cab = other.GetComponent<CableCollisions>();
        if (other.gameObject.tag == "Cable")
        {
            cab_object = cab.Cable_Object.GetComponent<Cable>();
            // The neighbour's Linked flag passes the power on: cable A touching a reactor links,
            // then B, touching A, links on a later stay step.
            if (cab_object.Linked && cable.Placed)
            {
                if (cable.Categorie == "A")
                {
                    Sprite_Renderer.sprite = texture_Linked_A;
                    cable.Linked = true;
                }
                else
                {
                    Sprite_Renderer.sprite = texture_Linked_B;
                    cable.Linked = true;
                }
            }
        }
        if (other.gameObject.tag == "Controller")
        {
            ControllerScript Scrip = other.GetComponent<ControllerScript>();
            if (Scrip.Linked && cable.Placed)
            {
                if (cable.Categorie == "A")
                {
                    Sprite_Renderer.sprite = texture_Linked_A;
                    cable.Linked = true;
                }
                else
                {
                    Sprite_Renderer.sprite = texture_Linked_B;
                    cable.Linked = true;
                }
            }
        }

        if (other.gameObject.tag == "Out")
        {
            ControllerOut Scrip = other.GetComponent<ControllerOut>();
            if (Scrip.Linked && cable.Placed)
            {
                if (cable.Categorie == "A")
                {
                    Sprite_Renderer.sprite = texture_Linked_A;
                    cable.Linked = true;
                }
                else
                {
                    Sprite_Renderer.sprite = texture_Linked_B;
                    cable.Linked = true;
                }
            }
        }
    }


	// Update is called once per frame
	void Update () {
	
	}
}
