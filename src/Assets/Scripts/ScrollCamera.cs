/*
 * Moves the camera horizontally to x after a 0.4 s pressed-sprite delay when clicked, keeping its
 * y and z.
 */
using UnityEngine;
using System.Collections;

public class ScrollCamera : MonoBehaviour {
	
	public AudioClip Click;
	
	public Sprite ClickedSprite;
	public Sprite NotClickedSprite;
	
	private SpriteRenderer Sprite_Renderer;
	
	public Transform Camera_Transform;
	
	public float x;
	
	private float z;
	
	public bool Prec;
	// Use this for initialization
	void Start () {
	
		Sprite_Renderer = gameObject.GetComponent<SpriteRenderer>();
		
		// z is a camera x 10 units past the target: with x = 0, Escape triggers the move only when
		// Prec is set and the camera x is exactly 10.
		z = x + 10;
		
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
		
		Camera_Transform.position = new Vector3(x, Camera_Transform.position.y, Camera_Transform.position.z);
		
	
		
	}
	// Update is called once per frame
	void Update () {
		
		if(Input.GetKeyDown(KeyCode.Escape)) 
		{
			if(Prec)
			{
				if(Camera_Transform.position.x == z)
				{
					StartCoroutine(SlowAction());
				}
			}
		}	
	}
}
