/*
 * Opens the pause overlay when this button is clicked or Escape is pressed, after showing the
 * pressed sprite for 0.3 seconds. Start caches colliders, animators and renderers from
 * Pause_Object. SlowAction then shows the blurred background, disables the grid and this button's
 * collider, enables the three menu buttons, sets the Moves_Left flags and starts the pause
 * animations.
 */
using UnityEngine;
using System.Collections;

public class Pause : MonoBehaviour 
{
	public Sprite PauseClicked;
	public Sprite PauseNotClick;
	SpriteRenderer PauseRenderer;
	public GameObject Left;
	Moves_Left Moves;
	public GameObject Grid;
	public GameObject[] Pause_Object;
	BoxCollider2D[] Button = new BoxCollider2D[3];
	BoxCollider2D Grid_Box;
	SpriteRenderer BG_Blured;
	CircleCollider2D Pause_Circle;
	Animator[] Pause_Animator;
	public AudioClip Pause_Audio;
	bool Pausing;

	void Start()
	{
		for (int i = 0; i < Button.Length; i++) 
		{
			// Pause_Object needs at least 8 entries, because indices 5 to 7 supply the three
			// button colliders.
			Button[i] = Pause_Object[i + 5].GetComponent<BoxCollider2D>();
		}

		// Each entry after index 0 needs an Animator; index 0 is the blurred background sprite.
		Pause_Animator = new Animator[Pause_Object.Length-1];
		BG_Blured = Pause_Object [0].GetComponent<SpriteRenderer>();

		for (int i = 0; i < Pause_Animator.Length; i++) 
		{
			Pause_Animator[i] = Pause_Object[i+1].GetComponent<Animator>();
		}
		Pause_Circle = gameObject.GetComponent<CircleCollider2D> ();
		Moves = Left.GetComponent<Moves_Left>();
		Grid_Box = Grid.GetComponent<BoxCollider2D>();
		PauseRenderer = GetComponent<SpriteRenderer>();
	}

	void OnMouseDown()
	{
		StartCoroutine (SlowAction ());
	}

	IEnumerator SlowAction()
	{
		// Pausing blocks a second run while the 0.3 second wait is in progress.
		if (Pausing) yield break;
		Pausing = true;
		PauseRenderer.sprite = PauseClicked;

		yield return new WaitForSeconds (0.3f);
		Pausing = false;
		audio.PlayOneShot(Pause_Audio);
		BG_Blured.enabled = true;
		PauseRenderer.sprite = PauseNotClick;
		Grid_Box.enabled = false;
		Pause_Circle.enabled = false;
		for (int i = 0; i < Button.Length; i++) 
		{
			Button[i].enabled = true;
		}
		if (Moves.TimeOn) 
		{
			Moves.YouLose = true;
			Moves.Timer.TimeOff = true;
		} 
		else 
		{
			Moves.YouLose = true;
		}			
		for (int i = 0; i < Pause_Animator.Length; i++) 
		{
			Pause_Animator[i].SetBool("QuitPause",false);
			Pause_Animator[i].SetBool("Pause",true);
		}
	}
	void Update()
	{
		// Escape is ignored once YouLose is set, and SlowAction always sets it, so the key cannot
		// start another pause.
		if(Input.GetKeyDown(KeyCode.Escape) && !Moves.YouLose)
		{
			StartCoroutine(SlowAction());
		}
	}
}
