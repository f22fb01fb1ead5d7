/*
 * Shows one to three star sprites for a level, from the int saved under LevelNumber. Start reads
 * that int once, as moves left or as time left depending on TimeOn.
 */
using UnityEngine;

public class Stars : MonoBehaviour {
	
	public SpriteRenderer[] Sprite_Rendrer;
	
	public string LevelNumber;
	
	public bool TimeOn;
	
	public int First;
	
	public int Second;
	
	public int WinStage;
	
	private int LeftCount;
	
	private int TimeLeft;
	// Use this for initialization
	void Start () {
		for(int i = 0; i < Sprite_Rendrer.Length; i ++)
		{
			Sprite_Rendrer[i].enabled = false;
		}
				
		if(!TimeOn)
		{
			LeftCount = PlayerPrefs.GetInt(LevelNumber);
		}
		
		if(TimeOn)
		{
			TimeLeft = PlayerPrefs.GetInt(LevelNumber);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
		if(!TimeOn)
		{	
			// Assumes First > Second. With First 10 and Second 5, a value of 12 shows three stars,
			// 7 shows two, and 3 shows one only if the saved Levels value is at least WinStage.
			// After Start, stars are only switched on, never off.
			if(LeftCount >= First)
			{
				Sprite_Rendrer[0].enabled = true;
				Sprite_Rendrer[1].enabled = true;
				Sprite_Rendrer[2].enabled = true;
			}
			
			if(LeftCount < First && LeftCount >= Second)
			{
				Sprite_Rendrer[0].enabled = true;
				Sprite_Rendrer[1].enabled = true;
			}
			
				if(LeftCount < Second && LeftCount >= 0 && PlayerPrefs.GetInt("Levels") >= WinStage)
				{
					Sprite_Rendrer[0].enabled = true;
				}
			}
		
		if(TimeOn)
		{
			if(TimeLeft >= First)
			{
				Sprite_Rendrer[0].enabled = true;
				Sprite_Rendrer[1].enabled = true;
				Sprite_Rendrer[2].enabled = true;
			}
			
			if(TimeLeft < First && TimeLeft >= Second)
			{
				Sprite_Rendrer[0].enabled = true;
				Sprite_Rendrer[1].enabled = true;
			}
			
				if(TimeLeft < Second && TimeLeft >= 0 && PlayerPrefs.GetInt("Levels") >= WinStage)
				{
					Sprite_Rendrer[0].enabled = true;
				}
		}
	}
}
