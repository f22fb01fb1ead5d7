/*
 * Closes the overlay that QuitGameMenu opens. A click, or Escape while Quit[0]'s renderer is
 * visible, plays the click sound and holds the pressed sprite for 0.4 s. It then sets six
 * Animators to "NoQuit", disables the three overlay colliders and hides renderers 0 and 3 to 5.
 */
using UnityEngine;
using System.Collections;

public class QuitGameNo : MonoBehaviour {
	
	public GameObject[] Quit;
	
	private SpriteRenderer[] Sprite_Rendrer = new SpriteRenderer[7];
	
	private Animator[] Anim = new Animator[6];
	
	private BoxCollider2D[] Quitbox = new BoxCollider2D[3];
	
	public AudioClip QuitClick;
	
	public Sprite QuitSprite;
	private SpriteRenderer QuitRenderer;
	
	public Sprite QuitSpriteOff;
	// Use this for initialization
	void Start () {
		
		// The layout matches QuitGameMenu: Quit needs exactly seven entries, and Quit[0], Quit[3]
		// and Quit[4] carry the box colliders.
		for(int i = 0; i < Quit.Length;  i++)
		{
			Sprite_Rendrer[i] = Quit[i].GetComponent<SpriteRenderer>();
		}
		for(int i = 0; i < Anim.Length; i++)
		{
			Anim[i] = Quit[i +1].GetComponent<Animator>();
		}
		
		QuitRenderer = gameObject.GetComponent<SpriteRenderer>();
		
		Quitbox[0] = Quit[0].GetComponent<BoxCollider2D>();
		Quitbox[1] = Quit[3].GetComponent<BoxCollider2D>();
		Quitbox[2] = Quit[4].GetComponent<BoxCollider2D>();
	}
	
	void OnMouseDown()
	{
		StartCoroutine(SlowAction());
	}
	
	void OnApplicationQuit()
	{
		// Resetting Volume to 0 makes VolumeOnOff unmute on the next launch.
		PlayerPrefs.SetInt("Volume", 0);
	}
	
	IEnumerator SlowAction()
	{	
		audio.PlayOneShot(QuitClick);
		QuitRenderer.sprite = QuitSprite;
		
		yield return new WaitForSeconds(0.4f);
		
		QuitRenderer.sprite = QuitSpriteOff;
		for(int i = 0; i < Anim.Length; i++)
		{
			Anim[i].SetBool("Quit", false);
			Anim[i].SetBool("NoQuit", true);
		}
		
		for(int i = 0; i < Quitbox.Length; i++)
		{
			Quitbox[i].enabled = false;
		}
		Sprite_Rendrer[0].enabled = false;
		Sprite_Rendrer[3].enabled = false;
		Sprite_Rendrer[4].enabled = false;
		Sprite_Rendrer[5].enabled = false;
		
	}
	// Update is called once per frame
	void Update () {
		
		if(Input.GetKeyDown(KeyCode.Escape)) 
		{
			if(Sprite_Rendrer[0].enabled)
			{	
			
				StartCoroutine(SlowAction());
			}
		}
	}
}
