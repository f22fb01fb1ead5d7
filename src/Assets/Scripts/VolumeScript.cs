/*
 * Toggles the saved Volume flag between 0 (on) and 1 (off) on each click and shows the matching
 * button and label sprites every frame. Quitting the application resets the flag to 0.
 */
using UnityEngine;

public class VolumeScript : MonoBehaviour {
	
	public Sprite OFF;
	public Sprite ON;
	public Sprite TextOff;
	public Sprite TextOn;
	
	public GameObject Text;
	
	private SpriteRenderer Text_Renderer;
	
	private int x;
	
	private SpriteRenderer Sprite_Renderer;
	
	public AudioClip VolumeSound;
	// Use this for initialization
	void Start () {
		Text_Renderer = Text.GetComponent<SpriteRenderer>();
		
		Sprite_Renderer = gameObject.GetComponent<SpriteRenderer>();
		
		x = PlayerPrefs.GetInt("Volume");
		
	}
	
	void OnApplicationQuit()
	{
		PlayerPrefs.SetInt("Volume", 0);
	}
	
	void OnMouseDown()
	{
		audio.PlayOneShot(VolumeSound);
		
		if(x == 1)
		{
			PlayerPrefs.SetInt("Volume", 0);
			Sprite_Renderer.sprite = ON; 
		}
		// x is re-read only after both checks, so this test still sees the old value and one click
		// flips the flag exactly once.
		if(x == 0)
		{
			PlayerPrefs.SetInt("Volume", 1);
			Sprite_Renderer.sprite = OFF;
		}
		
		x = PlayerPrefs.GetInt("Volume");
	}
	// Update is called once per frame
	void Update () {
		
		if(x == 0)
		{
			Sprite_Renderer.sprite = ON;
			Text_Renderer.sprite = TextOn;
		}
		if(x == 1)
		{
			Sprite_Renderer.sprite = OFF;
			Text_Renderer.sprite = TextOff;
		}
	
	}
}
