/*
 * Closes the pause overlay when this button is clicked, or on Escape while the overlay's third
 * button collider is enabled and Moves_Left.YouLose is set. After a 0.3 s pressed-sprite delay it
 * hides the blurred background and re-enables the Pause and Grid colliders. It then disables the
 * overlay's three button colliders and clears YouLose; in timed levels it also clears
 * Moves.Timer.TimeOff. Finally it drives every overlay Animator out of the "Pause" state.
 */
using UnityEngine;
using System.Collections;

public class Pause_Return : MonoBehaviour {
	public Sprite Return_Click;
	public Sprite Return_NotClick;
	private SpriteRenderer ReturnRenderer;
	/// <summary>
	/// Filled from Pause_Object[5..7] in Start, so Pause_Object needs at least eight entries.
	/// </summary>
	private BoxCollider2D[] Button = new BoxCollider2D[3];
	
	public GameObject Left;
	
	private Moves_Left Moves;
	
	public GameObject Grid;
	private BoxCollider2D Grid_Box;
	private CircleCollider2D Pause_Circle;
	
	public GameObject Pause;
	
	public GameObject[] Pause_Object;
	
	private SpriteRenderer BG_Blured;
	
	private Animator[] Pause_Animator;
	
	public AudioClip Click;
	// Use this for initialization
	void Start () {
		
		ReturnRenderer = gameObject.GetComponent<SpriteRenderer>();
		
		Pause_Circle = Pause.GetComponent<CircleCollider2D>();
		
		for(int i = 0; i < Button.Length; i++)
		{
			Button[i] = Pause_Object[i + 5].GetComponent<BoxCollider2D>();
		}
		
		// Index 0 is the blurred background, and every later entry, the button objects included,
		// needs an Animator because SetBool is called on each one.
		Pause_Animator = new Animator[Pause_Object.Length - 1];
			
		BG_Blured = Pause_Object[0].GetComponent<SpriteRenderer>();
		
		for(int i = 0; i < Pause_Animator.Length; i++)
		{
			Pause_Animator[i] = Pause_Object[i + 1].GetComponent<Animator>();
		}
		Moves = Left.GetComponent<Moves_Left>();
		
		Grid_Box = Grid.GetComponent<BoxCollider2D>();
	}
	
	void OnMouseDown()
	{
		audio.PlayOneShot(Click);
		StartCoroutine(SlowAction());
	}
	
	IEnumerator SlowAction()
	{	
		ReturnRenderer.sprite = Return_Click;
			
			yield return new WaitForSeconds(0.3f);
			
			BG_Blured.enabled = false;
			
			Pause_Circle.enabled = true;
			
			Grid_Box.enabled = true;
			
			for(int i = 0; i < Button.Length; i++)
			{
				Button[i].enabled = false;
			}
			
			if(Moves.TimeOn)
			{
				Moves.YouLose = false;
				Moves.Timer.TimeOff = false;
			}
			else
			{
				Moves.YouLose = false;
			}
			
			for(int i = 0; i < Pause_Animator.Length; i++)
			{
				Pause_Animator[i].SetBool("Pause", false);
				Pause_Animator[i].SetBool("QuitPause", true);
			}
			
			ReturnRenderer.sprite = Return_NotClick;
	}
	// Update is called once per frame
	void Update () {
		
		if(Input.GetKeyDown(KeyCode.Escape)) 
		{
			if(Moves.YouLose)
			{
				if(Button[2].enabled)
				{
				
					StartCoroutine(SlowAction());
				}
			}
		}
	}
}
