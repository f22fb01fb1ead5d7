using UnityEngine;
using System.Collections;

/// <summary>
/// Battery that compares linked wires with size. When they match, it sets Win on this object's
/// AmpouleCollision after 0.2 seconds.
/// </summary>
public class Wire_Counter : MonoBehaviour {
	
	// size est la cases dans lesquelles sont receptionnées les fils (1-4)
	public int size;
	// Nombre de fils relié auquels on ajoute 1 a chaque collisions
	private int Number;
	// Plusieurs images de la batterie des pieces (4 differents photos)
	public Sprite[] BatterySprite;
	private SpriteRenderer Sprite_Renderer;
	private int x;

	// Initiation de Sprite Renderer de batterie
	void Start () {
		Sprite_Renderer = gameObject.GetComponent <SpriteRenderer> ();
	}
	IEnumerator SlowAction()
	{
		// Lancer le fonctionnement de l'ampoule quand le dernier fil est relié
		yield return new WaitForSeconds (0.2f);
		AmpouleCollision collision = gameObject.GetComponent <AmpouleCollision> ();
		collision.Win = true;
	}
	void Update () {
		// L'image de la batterie depend du nombre de fils relies et de la size
		if (Number == 1) {
			if (size == 4 || size == 3) {
				Sprite_Renderer.sprite = BatterySprite [0];
			} else if (size == 2) {
				Sprite_Renderer.sprite = BatterySprite [0];
				Sprite_Renderer.sprite = BatterySprite [1];
			}
		} else if (Number == 2) {
			if (size == 4 || size == 3) {
				Sprite_Renderer.sprite = BatterySprite [1];
			} else if (size == 2) {
				Sprite_Renderer.sprite = BatterySprite [2];
				Sprite_Renderer.sprite = BatterySprite [3];
			}
		} else if (Number == 3) {
			if (size == 4 ) {
				Sprite_Renderer.sprite = BatterySprite [2];
			} else if (size == 3) {
				Sprite_Renderer.sprite = BatterySprite [2];
				Sprite_Renderer.sprite = BatterySprite [3];		
			}
		}
		// Quand le nombre de fils relié est egal a la size de ce battery, la derniere image est allumée, et on lance l'ampoule
		if (Number == size && x == 0) {
			x = 1;
			// Index 3 is the full battery, so BatterySprite needs at least four sprites.
			Sprite_Renderer.sprite = BatterySprite [3];
			StartCoroutine(SlowAction());
		}
	}
	
	public int number //Get, Set fonction pour compter le nombre de fils relies
	{
		set{Number = value;}
		get{return Number;}
	}
}
