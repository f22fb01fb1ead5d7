/*
 * Drives a level's move counter, loss screen, timer stop and music. Update shows Count minus the
 * grid's move count. When that reaches zero while any script_a entry is unplaced, or when a bomb
 * sets Boom, SlowAction plays the lose sound, disables the grid and pause, enables the replay and
 * menu buttons and shows the Perdu overlay before setting YouLose. With TimeOn it also stops the
 * TimerScript when time runs out or the lamp wins, and the music keeps looping until YouLose.
 */
using UnityEngine;
using System.Collections;

public class Moves_Left : MonoBehaviour {

    TextMesh text;
    OnMove Move;

    public int Count;

    public GameObject Grid;

    OnMove Moves;

    public int Total;

    BoxCollider2D GridBox;

    public GameObject[] Perdu;
    /// <summary>
    /// SlowAction animates all eight AnimationPerdu slots, which are filled from Perdu[1] onward,
    /// so Perdu needs nine objects, the first of them only shown.
    /// </summary>
    SpriteRenderer[] Sprite_Renderer = new SpriteRenderer[9];

    Animator[] AnimationPerdu = new Animator[8];

    /// <summary>
    /// x, y and z are one-shot guards for the lose sequence, the unplaced check and the timer stop.
    /// </summary>
    int x;
    int y;

    int z;

    public GameObject Ampoule;

    AmpouleCollision Ampoule_Collision;

    public GameObject TimerObject;

    public TimerScript Timer;

    public GameObject Paused;

    private CircleCollider2D Pause;

    public bool TimeOn;

    public GameObject Rejouer;
    public GameObject Menu;

    BoxCollider2D Rejouer_Box;
    BoxCollider2D Menu_Box;

    public bool YouLose;

    public AudioClip Lose;

    public bool Boom;

	// Use this for initialization
	void Start () {

        Moves = Grid.GetComponent<OnMove>();

        Rejouer_Box = Rejouer.GetComponent<BoxCollider2D>();
        Menu_Box = Menu.GetComponent<BoxCollider2D>();

        Rejouer_Box.enabled = false;
        Menu_Box.enabled = false;

        Pause = Paused.GetComponent<CircleCollider2D>();

        Ampoule_Collision = Ampoule.GetComponent<AmpouleCollision>();
        for (int i = 0; i < Perdu.Length; i++)
        {
            Sprite_Renderer[i] = Perdu[i].GetComponent<SpriteRenderer>();

        }

        for (int i = 0; i < Perdu.Length -1 ; i++)
        {
            AnimationPerdu[i] = Perdu[i+1].GetComponent<Animator>();
        }

        text = this.gameObject.GetComponent<TextMesh>();
        Move = Grid.GetComponent<OnMove>();
        text.text = "Moves:" + Count;
        GridBox = Grid.GetComponent<BoxCollider2D>();

        if (TimeOn)
        {
            Timer = TimerObject.GetComponent<TimerScript>();
        }
	}

    IEnumerator SlowAction()
    {
        this.audio.PlayOneShot(Lose);

        GridBox.enabled = false;

        // Setting x before the first yield keeps Update from starting the sequence again.
        x = 1;

        Rejouer_Box.enabled = true;
        Menu_Box.enabled = true;

        yield return new WaitForSeconds(0.5f);
        
        Pause.enabled = false;
        
        for (int i = 0; i < Perdu.Length; i++)
        {
            Sprite_Renderer[i].enabled = true;
        }
        
        for (int i = 0; i < AnimationPerdu.Length; i++)
        {
            AnimationPerdu[i].SetBool("Perdu", true);
        }

        yield return new WaitForSeconds(0.5f);

        this.audio.Stop();

        YouLose = true;


    }
	// Update is called once per frame
	void Update () {


        if (Boom && x == 0)
        {
            StartCoroutine(SlowAction());
            x = 1;
        }

        // For example, Count 10 with 7 moves made gives "Moves:3", and a negative total leaves the
        // last text showing.
        Total = Count - Move.Count_Moves;
        if (Total >= 0)
        {
            text.text = "Moves:" + Total;
        }
        // The unplaced check runs only when the total is exactly 0.
        if (Total == 0 && x == 0)
        {
            for (int i = 0; i < Moves.script_a.Length; i++)
            {
                if (!Moves.script_a[i].Placed && y == 0)
                {
                    if (TimeOn)
                    {
                        Timer.TimeOff = true;
                    }
                    StartCoroutine(SlowAction());

                    y = 1;
                }
            }
        }


        if (TimeOn) {
            // TimeOff set here also keeps the win branch from repeating.
            if ((Timer.TimeInt == 0 && z == 0) || (Ampoule_Collision.Win && !Timer.TimeOff))
            {
                this.audio.Stop();
                Timer.TimeOff = true;
                z = 1;
            }
        }

        if (YouLose)
        {
            this.audio.Stop();
        }

        if (!YouLose)
        {
            if (!this.audio.isPlaying)
            {
                this.audio.Play();
            }
        }

	}
}
