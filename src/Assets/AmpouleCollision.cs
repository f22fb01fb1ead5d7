/*
 * Lights the lamp and flags a win when a placed, linked cable or a linked output controller
 * touches its trigger, and Moves_Left reads Win to stop the timer and music. Enter handles only
 * cables, while Stay also accepts "Out" controllers and hides Lv, so a cable that becomes linked
 * after entering still lights the lamp on a later physics step.
 */
using UnityEngine;

public class AmpouleCollision : MonoBehaviour {

    SpriteRenderer Sprite_Renderer;

    public Sprite Ampoule_On;

    public bool Win;

    public GameObject Lv;

	// Use this for initialization
    void Start()
    {
        Sprite_Renderer = this.gameObject.GetComponent<SpriteRenderer>();
        
    }

    void OnApplicationQuit()
    {
        // Resets the stored volume to 0 whenever the application exits.
        PlayerPrefs.SetInt("Volume", 0);
    }


    void OnTriggerEnter2D(Collider2D Other)
    {
        // Objects tagged "Cable" must carry CableCollisions with Cable_Object set, or the lookups
        // below throw.
        if (Other.gameObject.tag == "Cable")
        {
            CableCollisions T_Script = Other.GetComponent<CableCollisions>();

            Cable Tc_Object = T_Script.Cable_Object.GetComponent<Cable>();

            if (Tc_Object.Placed && Tc_Object.Linked) {
                Sprite_Renderer.sprite = Ampoule_On;

                Win = true;
            }

        }
            
    }
    void OnTriggerStay2D(Collider2D Other)
    {
        if (Other.gameObject.tag == "Cable")
        {
            CableCollisions T_Script = Other.GetComponent<CableCollisions>();

            Cable Tc_Object = T_Script.Cable_Object.GetComponent<Cable>();

            if (Tc_Object.Placed && Tc_Object.Linked)
            {
                Sprite_Renderer.sprite = Ampoule_On;

                Win = true;

                Lv.renderer.enabled = false;
            }


        }
        if (Other.gameObject.tag == "Out")
        {
            ControllerOut Out = Other.GetComponent<ControllerOut>();

            if (Out.Linked)
            {
                Sprite_Renderer.sprite = Ampoule_On;
                Win = true;
                Lv.renderer.enabled = false;
            }


        }

    }
	// Update is called once per frame
	void Update () {

	}
}
