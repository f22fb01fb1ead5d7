/*
 * Plays the click sound and shows the pressed sprite for 0.4 s. It then restores the sprite and
 * calls PlayerPrefs.DeleteAll, erasing every saved key, including Volume, wave, Levels and the
 * per-level values that Stars reads.
 */
using UnityEngine;
using System.Collections;

public class RestGame : MonoBehaviour {
	
	public AudioClip Click;
	
	public Sprite ClickedSprite;
	public Sprite NotClickedSprite;
	
	private SpriteRenderer Sprite_Renderer;
	
	// Use this for initialization
	void Start () {
	
		Sprite_Renderer = gameObject.GetComponent<SpriteRenderer>();
		
	}
	
	void OnMouseDown()
	{
		StartCoroutine(SlowAction());
	}
	
	IEnumerator SlowAction()
	{
		audio.PlayOneShot(Click);
		
		Sprite_Renderer.sprite = ClickedSprite;
		
		yield return new WaitForSeconds(0.4f);
		
		Sprite_Renderer.sprite = NotClickedSprite;
		
		PlayerPrefs.DeleteAll();
			
		
		
	}
	// Update is called once per frame
	void Update () {
	
	}
}
