/*
 * Clicking an unplaced cable makes it the current selection through Selected. Update swaps the
 * sprite once the cable is placed and, the first time it is both placed and linked, starts its
 * electricity animation and sound. Placed and Linked are set from outside.
 */
using UnityEngine;

public class Cable : MonoBehaviour {

    public int select;
    public int select_ID;

    public GameObject camera_select;

    Selected selected;

    public GameObject Electricity;
    public bool Linked;




    public int[] Cases;

    public bool Placed;
    public string Categorie;

    SpriteRenderer Sprite_Renderer;

    public Sprite Sprite_Placed_A;

    public Sprite Sprite_Placed_B;


    public AudioClip Selected_Audio;

    public AudioClip Linked_Audio;

    Animator Anim;

    int x;

	// Use this for initialization
	void Start () {
        selected = camera_select.GetComponent<Selected>();
        Sprite_Renderer = this.gameObject.GetComponent<SpriteRenderer>();
        Electricity.renderer.enabled = false;
        Anim = Electricity.GetComponent<Animator>();
	}


    void OnMouseDown()
    {

        if (!Placed)
        {
            this.audio.PlayOneShot(Selected_Audio);

            selected.DeselectAll();

            select = select_ID;

            selected.ShowSelection();
        }

        
    }

	// Update is called once per frame
	void Update () {
	    // Skipping linked cables keeps this from overwriting the linked sprite that
	    // CableCollisions puts on this same renderer; any Categorie other than "A" uses the B
	    // sprite.
	    if(Placed && !Linked)
	    {
	        if(Categorie == "A")
	        {
	            Sprite_Renderer.sprite = Sprite_Placed_A;
	        }
	        else
	        {
                Sprite_Renderer.sprite = Sprite_Placed_B;
	        }
	    }

        // x goes from 0 to 1 here so the effect and sound start only once.
        if (Placed && Linked && x == 0)
        {
            Electricity.renderer.enabled = true;
            Anim.SetBool("On", true);
            this.audio.PlayOneShot(Linked_Audio);
            x = 1;
        }

	}
}
