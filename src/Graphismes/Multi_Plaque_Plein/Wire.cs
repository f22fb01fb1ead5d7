using UnityEngine;
using System.Collections;

/// <summary>
/// Adds its wire to the battery count once a placed and linked cable touches it, then shows the
/// light and spark.
/// </summary>
public class Wire : MonoBehaviour {

	// Tout les fils doivent accéder a l'objet battery pour la partie des fils
	public GameObject Battery;
	public GameObject LightCable;
	public GameObject Spark;
	private Wire_Counter wirecounter;
	private CableCollisions cab;
	private int x;
	private Animator SparkAnim;
	private SpriteRenderer SparkRenderer;
	private Animator LightAnim;
	private SpriteRenderer LightRenderer;

	// Use this for initialization
	void Start () {
		wirecounter = Battery.GetComponent<Wire_Counter>();
		LightAnim = LightCable.GetComponent <Animator> ();
		LightRenderer = LightCable.GetComponent <SpriteRenderer> ();
		SparkAnim = Spark.GetComponent <Animator> ();
		SparkRenderer = Spark.GetComponent <SpriteRenderer> ();
		LightRenderer.enabled = false;
		SparkRenderer.enabled = false;
	}
	void OnTriggerStay2D(Collider2D other) {
		cab = other.GetComponent<CableCollisions> ();
		// Determiner que le cable est place et relie, puis incrementer le compteur de la batterie
		if (other.gameObject.tag == "Cable") {
			Cable c = cab.Cable_Object.GetComponent<Cable>();
			if (c.Placed == true && c.Linked == true) {
				// OnTriggerStay2D fires every physics step during contact; x limits the increment
				// to one per wire.
				if(x == 0){
					wirecounter.number = wirecounter.number + 1;
					x = 1;
					StartCoroutine(SlowAction());
				}
			}
		}
	}
	IEnumerator SlowAction()
	{
		LightRenderer.enabled = true;
		SparkRenderer.enabled = true;
		// The animators receive Linked at least one frame after the renderers are enabled.
		yield return new WaitForSeconds (0.01f);
		SparkAnim.SetBool ("Linked", true);
		LightAnim.SetBool ("Linked", true);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
