/*
 * Plays the click sound and shows the pressed sprite, then after 0.4 s plays the movie named by
 * video full screen through Handheld.PlayFullScreenMovie, and restores the normal sprite once that
 * call returns.
 */
using UnityEngine;
using System.Collections;

public class PlayVideo : MonoBehaviour {
	public string video;
	
	public AudioClip Click;
	
	public Sprite ClickedSprite;
	public Sprite NotClickSprite;
	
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
		
		Handheld.PlayFullScreenMovie(video);
			
		Sprite_Renderer.sprite = NotClickSprite;
	}
	// Update is called once per frame
	void Update () {
	
	}
}
