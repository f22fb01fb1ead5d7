/*
 * Opens the overlay made of the Quit objects. A click, or Escape while Quit[0]'s renderer is
 * hidden, plays the click sound and holds the pressed sprite for 0.4 s. It then enables three
 * colliders, sets six Animators to "Quit" and shows renderers 0 and 3 to 5. QuitGameNo undoes the
 * same steps on the same layout.
 */
using UnityEngine;
using System.Collections;

public class QuitGameMenu : MonoBehaviour {
	
	public GameObject[] Quit;
	
	private SpriteRenderer[] Sprite_Rendrer = new SpriteRenderer[7];
	
	private Animator[] Anim = new Animator[6];
	
	private BoxCollider2D[] Quitbox = new BoxCollider2D[3];
	
	public AudioClip QuitClick;
	
	public Sprite QuitSprite;
	
	public Sprite QuitSpriteOff;
	
	private SpriteRenderer QuitRenderer;
	// Use this for initialization
	void Start () {
		
		// Sprite_Rendrer has seven slots and Anim reads Quit[1..6], so Quit must have exactly
		// seven entries.
		for(int i = 0; i < Quit.Length;  i++)
		{
			Sprite_Rendrer[i] = Quit[i].GetComponent<SpriteRenderer>();
		}
		for(int i = 0; i < Anim.Length; i++)
		{
			Anim[i] = Quit[i +1].GetComponent<Animator>();
		}
		// Only entries 3 to 5 are hidden here, so entry 0's starting visibility comes from the
		// scene, and Update reads it as the open flag.
		Sprite_Rendrer[3].enabled = false;
		Sprite_Rendrer[4].enabled = false;
		Sprite_Rendrer[5].enabled = false;
		
		Quitbox[0] = Quit[0].GetComponent<BoxCollider2D>();
		Quitbox[1] = Quit[3].GetComponent<BoxCollider2D>();
		Quitbox[2] = Quit[4].GetComponent<BoxCollider2D>();
		
		QuitRenderer = gameObject.GetComponent<SpriteRenderer>();
		
		for(int i = 0; i < Quitbox.Length; i++)
		{
			Quitbox[i].enabled = false;
		}
	}
	
	void OnMouseDown()
	{
		StartCoroutine(SlowAction());
	}
	
	IEnumerator SlowAction()
	{
		audio.PlayOneShot(QuitClick);
		QuitRenderer.sprite = QuitSprite;
			
			yield return new WaitForSeconds(0.4f);
		
		QuitRenderer.sprite = QuitSpriteOff;
		
		for(int i = 0; i < Quitbox.Length; i++)
		{
			Quitbox[i].enabled = true;
		}
		for(int i = 0; i < Anim.Length; i++)
		{
			Anim[i].SetBool("Quit", true);
			Anim[i].SetBool("NoQuit", false);
		}
		Sprite_Rendrer[0].enabled = true;
		Sprite_Rendrer[3].enabled = true;
		Sprite_Rendrer[4].enabled = true;
		Sprite_Rendrer[5].enabled = true;
		
	}
	// Update is called once per frame
	void Update () {
		
		if(Input.GetKeyDown(KeyCode.Escape)) 
		{
			if(!Sprite_Rendrer[0].enabled)
			{	
			
				StartCoroutine(SlowAction());
			}
		}
	}
}
