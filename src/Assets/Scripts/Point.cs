using UnityEngine;

public class Point : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
		// "wave" reads 0 until set, so the hint shows on the first run only. After that it is
		// hidden and its parent animation frozen.
		if(PlayerPrefs.GetInt("wave") == 1)
		{
			gameObject.renderer.enabled = false;
			
			Animator anim = gameObject.transform.parent.GetComponent<Animator>();
			
			anim.speed = 0;
		}
		
		// Set after the check, so this first Start still shows the hint.
		if(PlayerPrefs.GetInt("wave") == 0)
		{
			PlayerPrefs.SetInt("wave", 1);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
