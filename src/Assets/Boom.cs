/*
 * Runs a countdown bomb attached to one controller: after waitTime it checks whether that
 * controller has been linked; the Out flag picks whether that controller is a ControllerOut or a
 * ControllerScript. If it has not, the bomb sets the controller's boom flag so it can never link,
 * plays the explosion on five objects, then plays the parent's destroyed animation and the smoke,
 * and finally sets Moves_Left.Boom, which starts the losing sequence. If the controller links
 * first, Update hides this object and the coroutine does nothing.
 */
using UnityEngine;
using System.Collections;

public class Boom : MonoBehaviour {

    private Animator TimeOut;

    public float waitTime;

    public float AnimatorSpeed;

    public GameObject ControllerCollision;

    public AudioClip bOOmSound;

    private Animator Smoke;

    public GameObject Smokes;

    public GameObject Left;

    public bool Out;

    ControllerOut Controllerout;
    ControllerScript Controllerscript;

    Moves_Left MovesLeft;


    /// <summary>
    /// Both arrays are sized for exactly five entries, so boomObjects needs at least five elements
    /// or Start throws.
    /// </summary>
    private Animator[] AnimBoom = new Animator[5];
    private SpriteRenderer[] BoomObjectsRenderer = new SpriteRenderer[5];

    public GameObject[] boomObjects;

    Animator ControllerDestroyed;

	// Use this for initialization
	void Start () {

        for (int i = 0; i < AnimBoom.Length; i++)
        {
            AnimBoom[i] = boomObjects[i].GetComponent<Animator>();
            BoomObjectsRenderer[i] = boomObjects[i].GetComponent<SpriteRenderer>();
        }

        if (Out)
        {
            Controllerout = ControllerCollision.GetComponent<ControllerOut>();
        }
        else
        {
            Controllerscript = ControllerCollision.GetComponent<ControllerScript>();
        }

        // The bomb must be a child of the controller object whose Animator plays the destroyed
        // state.
        ControllerDestroyed = transform.parent.gameObject.GetComponent<Animator>();

        
        Smoke = Smokes.GetComponent<Animator>();

        MovesLeft = Left.GetComponent<Moves_Left>();

        TimeOut = this.gameObject.GetComponent<Animator>();
        TimeOut.speed = AnimatorSpeed;


        StartCoroutine(SlowAction());
        
	}
    /// <summary>
    /// The link state is checked only once, when waitTime has elapsed.
    /// </summary>
    IEnumerator SlowAction()
    {
        yield return new WaitForSeconds(waitTime);
        if (Out)
        {
            if (!Controllerout.Linked)
            {
                this.audio.PlayOneShot(bOOmSound);

                // Setting boom first keeps the controller from linking later, since both
                // controller scripts test !boom before starting their coroutine.
                Controllerout.boom = true;
                
                for (int i = 0; i < AnimBoom.Length; i++)
                {
                    AnimBoom[i].SetBool("Boom", true);
                }

                // The 0.9 s and 0.7 s waits let the explosion and then the smoke play before the
                // pieces vanish and the level is lost.
                yield return new WaitForSeconds(0.9f);
                
                for (int i = 0; i < BoomObjectsRenderer.Length; i++)
                {
                    BoomObjectsRenderer[i].enabled = false;
                }
                
                this.gameObject.renderer.enabled = false;

                ControllerDestroyed.SetBool("Boom",true);

                Smoke.SetBool("Boom", true);

                yield return new WaitForSeconds(0.7f);

                MovesLeft.Boom = true;
            }
        }
        else if (!Out)
        {
            if (!Controllerscript.Linked)
            {
                this.audio.PlayOneShot(bOOmSound);

                Controllerscript.boom = true;

                for (int i = 0; i < AnimBoom.Length; i++)
                {
                    AnimBoom[i].SetBool("Boom", true);
                }

                yield return new WaitForSeconds(0.9f);

                for (int i = 0; i < BoomObjectsRenderer.Length; i++)
                {
                    BoomObjectsRenderer[i].enabled = false;
                }

                this.gameObject.renderer.enabled = false;

                ControllerDestroyed.SetBool("Boom", true);

                Smoke.SetBool("Boom", true);

                yield return new WaitForSeconds(0.7f);

                MovesLeft.Boom = true;
            }
        }
    }


	// Update is called once per frame
	void Update () {
	if(Out)
	{
	    if(Controllerout.Linked)
	    {
	        this.gameObject.renderer.enabled = false;
	    }
	}
	if(!Out)
	{
	    if(Controllerscript.Linked)
	    {
	        this.gameObject.renderer.enabled = false;
	    }
	}
	}
}
