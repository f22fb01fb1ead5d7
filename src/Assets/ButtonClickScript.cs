/*
 * On a click, or on Escape when Prec is set, plays a sound and shows the pressed sprite, then
 * after 0.4 s either loads scene LevelLoad or quits, depending on Quit.
 */
using UnityEngine;
using System.Collections;

public class ButtonClickScript : MonoBehaviour
{
    public int LevelLoad;

    public AudioClip Click;

    public Sprite ClickedSprite;

    SpriteRenderer Sprite_Renderer;

    public bool Quit;

    public bool Prec;
    public Transform Camera_Transform;

    void Start()
    {
        Sprite_Renderer = this.gameObject.GetComponent<SpriteRenderer>();
    }

    void OnMouseDown()
    {
        StartCoroutine(SlowAction());
    }

    IEnumerator SlowAction()
    {
        this.audio.PlayOneShot(Click);
        Sprite_Renderer.sprite = ClickedSprite;
        // The delay leaves time for the click sound and pressed sprite to show before the scene
        // changes.
        yield return new WaitForSeconds(0.4f);
        if (!Quit)
        {
            Application.LoadLevel(LevelLoad);
        }
        else
        {
            Application.Quit();
        }

    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) && Prec)
        {
            // Escape only acts while the camera sits at exactly x = 0.
            if (Camera_Transform.position.x == 0)
            {
                StartCoroutine(SlowAction());
            }
        }
    }

}
