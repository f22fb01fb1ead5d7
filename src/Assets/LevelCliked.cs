/*
 * Unlocks a level button from the saved "Levels" value and, when clicked, loads scene LevelLoad
 * after a click sound and a 0.3 s delay.
 */
using UnityEngine;
using System.Collections;

public class LevelCliked : MonoBehaviour {

    public int LevelLoad;

    public AudioClip Click;

    public Sprite ClickedSprite;

    public Sprite AccesSprite;


    SpriteRenderer Sprite_Renderer;

    BoxCollider2D Level_Box_Collider;

    void Start()
    {
        Sprite_Renderer = this.gameObject.GetComponent<SpriteRenderer>();
        Level_Box_Collider = this.gameObject.GetComponent<BoxCollider2D>();

        Level_Box_Collider.enabled = false;

        // PlayerPrefs.GetInt returns 0 for a missing key, so a first run stores 4: a button with
        // LevelLoad 3 unlocks, while one with 6 stays locked with its collider off and gets no
        // clicks.
        if (PlayerPrefs.GetInt("Levels") == 0)
        {
            PlayerPrefs.SetInt("Levels", 4);
        }

        if (this.LevelLoad <= PlayerPrefs.GetInt("Levels")) {
            Sprite_Renderer.sprite = AccesSprite;
            Level_Box_Collider.enabled = true;
        }
    }

    void OnApplicationQuit()
    {
        PlayerPrefs.SetInt("Volume", 0);
    }
    void OnMouseDown()
    {
        StartCoroutine(SlowAction());
    }

    IEnumerator SlowAction()
    {
        this.audio.PlayOneShot(Click);
        Sprite_Renderer.sprite = ClickedSprite;
        yield return new WaitForSeconds(0.3f);
        Application.LoadLevel(LevelLoad);

    }
	// Update is called once per frame
	void Update () {
	
	}
}
