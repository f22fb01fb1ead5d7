/*
 * Keeps the sprites of a set of cables in step with their Cable state, and restarts this object's
 * audio whenever it stops unless YouLose is set. DeselectAll resets every Cable.select to 0.
 * ShowSelection paints each cable as selected, linked or not selected, using its A or B sprite.
 */
using UnityEngine;

public class Selected : MonoBehaviour {
	
	
	public GameObject[] cable;
	
	public Sprite texture_Select_A;
	
	public Sprite texture_Notselect_A;
	
	public Sprite texture_Linked_A;
	
	public Sprite texture_Placed_A;
	
	public Sprite texture_Select_B;
	
	public Sprite texture_Notselect_B;
	
	public Sprite texture_Linked_B;
	
	public Sprite texture_Placed_B;
	
	private SpriteRenderer[] Sprite_Renderer;
	
	public int Size;
	
	private Cable[] script_a;
	
	public GameObject Left;
	
	private Moves_Left Moves;
	// Use this for initialization
	void Start () {
	
		Moves = Left.GetComponent<Moves_Left>();
	
		// Both arrays are sized by Size but filled over cable.Length, so Size must be at least the
		// number of cables.
		Sprite_Renderer = new SpriteRenderer[Size];
		
		script_a = new Cable[Size];
		
		for(int i = 0; i < cable.Length; i++)
		{
			script_a[i] = cable[i].GetComponent<Cable>();
		}
		
		for(int i = 0; i < cable.Length; i++)
		{
			Sprite_Renderer[i] = cable[i].GetComponent<SpriteRenderer>();
		}
		
		
	}
	
	public void DeselectAll()
	{
		for(int i = 0; i < cable.Length; i++)
		{
			script_a[i].select = 0;
		}
	
	}
	
	public void ShowSelection()
	{
		for(int i = 0; i < cable.Length; i++)
		{
			// A cable counts as selected when select equals its own select_ID, so after
			// DeselectAll this holds only where select_ID is 0. Any Categorie other than "A" uses
			// the B sprites.
			if(script_a[i].select == script_a[i].select_ID)
			{
				if(script_a[i].Categorie == "A")
				{
					Sprite_Renderer[i].sprite = texture_Select_A;
				}
				else{Sprite_Renderer[i].sprite = texture_Select_B;}
			}
			
			else
			{
				if(!script_a[i].Linked)
				{
					if(script_a[i].Categorie == "A")
					{
						Sprite_Renderer[i].sprite = texture_Notselect_A;
					}
					else{Sprite_Renderer[i].sprite = texture_Notselect_B;}
				}
				else
				{
					if(script_a[i].Categorie == "A")
					{
						Sprite_Renderer[i].sprite = texture_Linked_A;
					}
					else{Sprite_Renderer[i].sprite = texture_Linked_B;}
				}
			}
		}
	
	}
	// Update is called once per frame
	void Update () {
		
		if(Moves.YouLose)
		{
			audio.Stop();
		}
		
		if(audio.isPlaying == false && Moves.YouLose == false)
		{
			audio.Play();
		}
			
	}
}
