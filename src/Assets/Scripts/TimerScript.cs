/*
 * Counts down from time seconds: Increment adds 1 to g each second through InvokeRepeating, and
 * Update shows time - g in the TextMesh. TimeOff pauses the count, and the CountDown clip plays
 * once when TimeInt drops below 5. At 0, if any cable in the grid's OnMove.script_a is not Placed,
 * SlowAction sets YouLose, shows the Perdu objects and enables the Rejouer and Menu colliders.
 */
using UnityEngine;
using System.Collections;

public class TimerScript : MonoBehaviour {
	
	private int g;
	
	public int time;
	
	private TextMesh Text;
	
	private SpriteRenderer[] Sprite_Renderer = new SpriteRenderer[9];
	
	private Animator[] AnimationPerdu = new Animator[8];
	
	public int TimeInt;
	
	public GameObject Grid;
	
	private BoxCollider2D GridBox;
	
	public GameObject[] Perdu;
	
	public GameObject Ampoule;
	private AmpouleCollision Ampoule_Collision;
	
	private int x;
	
	private int z;
	
	public bool TimeOff;
	
	public GameObject Paused;
	private CircleCollider2D Pause;
	
	private int h;
	
	public GameObject Rejouer;
	
	public GameObject Menu;
	
	private BoxCollider2D Rejouer_Box;
	
	private BoxCollider2D Menu_Box;
	
	public AudioClip CountDown;
	
	public AudioClip Lose;
	
	public GameObject Left;
	
	private Moves_Left Moves;
	
	private OnMove Move;
	
	// Use this for initialization
	void Start () {
	
		InvokeRepeating("Increment", 1, 1);
		
		Moves = Left.GetComponent<Moves_Left>();
		
		Pause = Paused.GetComponent<CircleCollider2D>();
		
		Text = GetComponent<TextMesh>();
		
		TimeInt = time;
		
		Rejouer_Box = Rejouer.GetComponent<BoxCollider2D>();
		
		Menu_Box = Menu.GetComponent<BoxCollider2D>();
		
		Ampoule_Collision = Ampoule.GetComponent<AmpouleCollision>();
		
		for(int i = 0; i < Perdu.Length; i++)
		{
			Sprite_Renderer[i] = Perdu[i].GetComponent<SpriteRenderer>();
		}
		
		// Perdu[0] only needs a renderer, but AnimationPerdu's eight slots are filled from
		// Perdu[1..], so Perdu needs nine entries.
		for(int i = 0; i < Perdu.Length - 1; i++)
		{
			AnimationPerdu[i] = Perdu[i + 1].GetComponent<Animator>();
		}
		
		GridBox = Grid.GetComponent<BoxCollider2D>();
		
		Move = Grid.GetComponent<OnMove>();
	}
	
	IEnumerator SlowAction()
	{
		GridBox.enabled = false;
		
		Moves.YouLose = true;
		
		x = 1;
		
		Rejouer_Box.enabled = true;
			
		Menu_Box.enabled = true;
		
		audio.PlayOneShot(Lose);
		
		yield return new WaitForSeconds(0.3f);
		
		Pause.enabled = false;
		
		for(int i = 0; i < Perdu.Length; i++)
		{
			Sprite_Renderer[i].enabled = true;
		}
		
		for(int i = 0; i < AnimationPerdu.Length; i++)
		{
			AnimationPerdu[i].SetBool("Perdu", true);
		}
	}
	
	void Increment()
	{
		g++;
	}
	
	// Update is called once per frame
	void Update () {
		
		if(TimeOff)
		{
			CancelInvoke("Increment");
		
			// h records that the counter was cancelled, so it restarts only once when TimeOff
			// clears; the restart waits a fresh full second.
			h = 1;
		}
		
		if(!TimeOff && h == 1)
		{
			InvokeRepeating("Increment", 1, 1);
			
			h = 0;
			
		}
		
		if(TimeInt < 5 && z == 0)
		{
			audio.PlayOneShot(CountDown);
			
			z = 1;
			
		}
		
		if(TimeInt > 0 && TimeOff == false)
		{
			// The branch is chosen from TimeInt as it stood before this frame's recompute; the
			// else branch pads with a zero, showing 7 as "07s".
			if(TimeInt >= 10)
			{
				TimeInt = time - g;
				
				Text.text = TimeInt.ToString () + "s";
			}
			else
			{
				TimeInt = time - g;
				
				Text.text = "0" + TimeInt.ToString() + "s";
				
			}
			
			// x latches the end-of-time check so it runs only once; SlowAction also sets it.
			if(TimeInt == 0 && x == 0)
			{
				for(int i = 0; i < Move.script_a.Length; i++)
				{
					if(!Move.script_a[i].Placed)
					{
						StartCoroutine(SlowAction());
						break;
					}
				}
				
				x = 1;
			}
		}
	}
}
