/*
 * Mutes this object's AudioSource when the saved Volume value is 1 and unmutes it when it is 0;
 * any other value changes nothing. It checks in Awake, Start and every frame, so a toggle made
 * elsewhere applies within a frame.
 */
using UnityEngine;

public class VolumeOnOff : MonoBehaviour {
	
	private AudioSource Volume;
	
	private int x;
	
	void Awake()
	{
		Volume = gameObject.GetComponent<AudioSource>();
		
		x = PlayerPrefs.GetInt("Volume");
		
		if(x == 1)
		{
			Volume.mute = true;
		}
		if(x == 0)
		{
			Volume.mute = false;
		}
	}
	
	// Use this for initialization
	void Start () {
	
		Volume = gameObject.GetComponent<AudioSource>();
		
		x = PlayerPrefs.GetInt("Volume");
		
		if(x == 1)
		{
			Volume.mute = true;
		}
		if(x == 0)
		{
			Volume.mute = false;
		}
		}
	
	// Update is called once per frame
	void Update () {
		
		x = PlayerPrefs.GetInt("Volume");
		
		if(x == 1)
		{
			Volume.mute = true;
		}
		if(x == 0)
		{
			Volume.mute = false;
		}
	}
}
