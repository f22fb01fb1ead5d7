/*
 * Snaps the selected cable piece onto a 5-by-10 board when the player clicks a cell, counting
 * moves and marking pieces that land on an allowed cell. Start caches the Cable component of each
 * entry in tube into script_a, so both arrays share indices. Unity calls OnMouseDown when this
 * object's collider is clicked. It turns the cursor into world coordinates and finds which row
 * band and column band the point falls in. Every tube whose Cable has select_ID equal to select
 * then moves to that cell's centre, unless it is already Placed. A piece becomes Placed, and the
 * placement clip plays, when the clicked cell number appears in its Cases array.
 */
using UnityEngine;

/// <summary>
/// Needs a collider on the same object, because OnMouseDown only fires for clicks on a collider. It
/// also needs an AudioSource, which the audio property returns for PlayOneShot.
/// </summary>
public class OnMove : MonoBehaviour
{
    /// <summary>
    /// Cable pieces this board can move; entry i pairs with script_a[i].
    /// </summary>
    public GameObject[] tube;
    public GameObject Main_Camera;
    /// <summary>
    /// Length given to script_a in Start. It must be at least tube.Length, because Start writes
    /// script_a[i] for every tube index.
    /// </summary>
    public int Size;
	/// <summary>
	/// Start refills this from the tubes, replacing anything set in the inspector, so it only holds
	/// valid entries once Start has run.
	/// </summary>
	public Cable[] script_a;
	/// <summary>
	/// Number of the cell last clicked, counted row by row from the top left. Row r (0 for the top
	/// band) and column c (0 for the leftmost band) give r*5 + c + 1, so values run from 1 to 50.
	/// It keeps its last value between clicks.
	/// </summary>
	int Case;
	/// <summary>
	/// Goes up once per tube for each click that moves an unplaced tube, whether or not the target
	/// cell is one of its Cases. Clicks on a Placed tube, on a band edge or off the board leave it
	/// unchanged.
	/// </summary>
	public int Count_Moves;
	/// <summary>
	/// Clip played through this object's AudioSource each time a Cases entry matches the clicked
	/// cell.
	/// </summary>
	public AudioClip Placed_Audio;
	// Use this for initialization
	void Start () 
	{
		// Sizing by Size rather than tube.Length allows script_a to be longer than tube. Any extra
		// slots stay null and are not read here, since OnMouseDown loops only up to tube.Length.
		script_a = new Cable[Size];
		for (int i = 0; i < tube.Length; i++)
		{
			// Cached so that OnMouseDown can read select_ID, select, Placed and Cases without a
			// lookup on each click. A tube with no Cable component leaves a null entry.
			script_a [i] = tube [i].GetComponent<Cable> ();
		}

	}
 

	/// <summary>
	/// Runs once per press over this object's collider. Each tube is checked on its own, so if more
	/// than one Cable reports itself selected, all of them move to the same cell and each adds to
	/// Count_Moves.
	/// </summary>
	void OnMouseDown()
	{
	
		// The z of 9 is the distance in front of the camera at which the screen point is
		// projected; only pos.x and pos.y are tested afterwards.
		Vector3 pos = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 9) );
		// Every tube is tested against the same pos, so the chosen cell does not depend on which
		// tube is selected.
		for (int i = 0; i < tube.Length; i++) 
		{
			// Only a tube whose select_ID equals its select value is acted on; every other tube is
			// skipped for this click.
			if(script_a[i].select_ID == script_a[i].select)
			{
		//__________________________________________________________________
				if (pos.y < 4.183 && pos.y > 3.34)
				{
				
					// Top row: y between 3.34 and 4.183 gives cells 1 to 5, all snapped to y
					// 3.7615. The columns share the edges -2.238, -1.361, -0.484, 0.393, 1.270 and
					// 2.147, so each is 0.877 wide. Every row and column test is strict, so at
					// most one cell matches. A click exactly on an edge, left of -2.238 or right
					// of 2.147 matches no cell and changes nothing.
					if (pos.x > -2.238 && pos.x < -1.361)
					{
						// Case is set before the Placed check, so it records the clicked cell even
						// when the tube does not move.
						Case = 1;
						// A tube that has landed on one of its Cases is locked: later clicks
						// neither move it nor count a move.
						if ( ! script_a[i].Placed)
						{
						Count_Moves++;
							// The snap x is the column midpoint, here (-2.238 + -1.361) / 2 =
							// -1.7995, and the snap y is the row's value; z is -1 for every cell.
							// The tube moves even when the cell is not one of its Cases, so a
							// wrong move still counts.
							tube [i].transform.position = new Vector3 (-1.7995f, 3.7615f, -1);
				
						// Linear scan of the cells allowed for this tube. If Cases is empty, the
						// tube can still be moved but never becomes Placed.
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							// The scan does not stop at a match, so a cell number listed twice in
							// Cases sets Placed again and plays the clip once for each copy.
							if (Case == script_a [i].Cases [ID])
							{
								// Placed is only ever set to true in this class; nothing here
								// clears it.
								script_a [i].Placed = true;
								audio.PlayOneShot(Placed_Audio);

							}
						
						}
						}
					}		

					// Second column: x between -1.361 and -0.484 gives cell 2, with snap x
					// -0.9225. The later columns follow in steps of 0.877.
					if (pos.x > -1.361 && pos.x < -0.484)
					{
						Case = 2;
						if ( ! script_a[i].Placed)
						{
							Count_Moves++;
							tube [i].transform.position = new Vector3 (-0.9225f, 3.7615f, -1);
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							if (Case == script_a [i].Cases [ID])
							{
								script_a [i].Placed = true;
							audio.PlayOneShot(Placed_Audio);
							}
						
						}
						}
					}
					// Third column: cell 3, with snap x (-0.484 + 0.393) / 2 = -0.0455.
					if (pos.x > -0.484 && pos.x < 0.393)
					{
						Case = 3;
						if ( ! script_a[i].Placed)
						{
							Count_Moves++;
							tube [i].transform.position = new Vector3 (-0.0455f, 3.7615f, -1);
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							if (Case == script_a [i].Cases [ID])
							{
								script_a [i].Placed = true;
							audio.PlayOneShot(Placed_Audio);
							}
						
						}
						}
					}
					// Fourth column: cell 4, with snap x (0.393 + 1.270) / 2 = 0.8315.
					if (pos.x > 0.393 && pos.x < 1.270)
					{
						Case = 4;
						if ( ! script_a[i].Placed)
						{
							Count_Moves++;
							tube [i].transform.position = new Vector3 (0.8315f, 3.7615f, -1);
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							if (Case == script_a [i].Cases [ID])
							{
								script_a [i].Placed = true;
								
							audio.PlayOneShot(Placed_Audio);
							}
						
						}
						}
					}
					// Rightmost column: cell 5, with snap x 1.7085. Its right edge, 2.147, is the
					// board's right limit.
					if (pos.x > 1.270 && pos.x < 2.147)
					{
						Case = 5;
						if ( ! script_a[i].Placed)
						{
							Count_Moves++;
							tube [i].transform.position = new Vector3 (1.7085f, 3.7615f, -1);
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							if (Case == script_a [i].Cases [ID])
							{
								script_a [i].Placed = true;
								
							audio.PlayOneShot(Placed_Audio);
							}
						
						}
						}
					}

				}
		//__________________________________________________________________
				if (pos.y < 3.34 && pos.y > 2.497)
				{
			
					// Second row: y between 2.497 and 3.34 gives cells 6 to 10, with snap y
					// 2.9185, which is 0.843 below the first row. Each row below repeats the same
					// five column blocks with Case raised by 5.
					if (pos.x > -2.238 && pos.x < -1.361)
					{
						Case = 6;
						if ( ! script_a[i].Placed)
						{
							Count_Moves++;
							tube [i].transform.position = new Vector3 (-1.7995f, 2.9185f, -1);
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							if (Case == script_a [i].Cases [ID])
							{
								script_a [i].Placed = true;
								
							audio.PlayOneShot(Placed_Audio);
							}
						
						}
						}
					}		
		
					// Cell 7 comes from r = 1 and c = 1: 1*5 + 1 + 1.
					if (pos.x > -1.361 && pos.x < -0.484)
					{
						Case = 7;
						if ( ! script_a[i].Placed)
						{
							Count_Moves++;
							tube [i].transform.position = new Vector3 (-0.9225f, 2.9185f, -1);
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							if (Case == script_a [i].Cases [ID])
							{
								script_a [i].Placed = true;
								
							audio.PlayOneShot(Placed_Audio);
							}
						
						}
						}
					
					}
					if (pos.x > -0.484 && pos.x < 0.393)
					{
						Case = 8;
						if ( ! script_a[i].Placed)
						{
							Count_Moves++;
							tube [i].transform.position = new Vector3 (-0.0455f, 2.9185f, -1);
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							if (Case == script_a [i].Cases [ID])
							{
								script_a [i].Placed = true;
								
							audio.PlayOneShot(Placed_Audio);
							}
						
						}
						}
					
					
					}
					if (pos.x > 0.393 && pos.x < 1.270)
					{
						Case = 9;
						if ( ! script_a[i].Placed)
						{
							Count_Moves++;
							tube [i].transform.position = new Vector3 (0.8315f, 2.9185f, -1);
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							if (Case == script_a [i].Cases [ID])
							{
								script_a [i].Placed = true;
							audio.PlayOneShot(Placed_Audio);
							}
						
						}
						}
					
					}
					if (pos.x > 1.270 && pos.x < 2.147)
					{
						Case = 10;
						if ( ! script_a[i].Placed)
						{
							Count_Moves++;
							tube [i].transform.position = new Vector3 (1.7085f, 2.9185f, -1);
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							if (Case == script_a [i].Cases [ID])
							{
								script_a [i].Placed = true;
								
							audio.PlayOneShot(Placed_Audio);
							}
						
						}
						}
					
					}				
		
				}
		//__________________________________________________________________
				if (pos.y < 2.497 && pos.y > 1.654)
				{
				
					// Third row: y between 1.654 and 2.497 gives cells 11 to 15, with snap y
					// 2.0755. Example: a click at (0.0, 2.0) lands in column 2 of row 2, so Case =
					// 2*5 + 2 + 1 = 13 and the tube is placed at (-0.0455, 2.0755, -1).
					if (pos.x > -2.238 && pos.x < -1.361)
					{
						Case = 11;
						if ( ! script_a[i].Placed)
						{
							Count_Moves++;
							tube [i].transform.position = new Vector3 (-1.7995f, 2.0755f, -1);
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							if (Case == script_a [i].Cases [ID])
							{
								script_a [i].Placed = true;
							audio.PlayOneShot(Placed_Audio);
							}
						
						}
						}
					}		
		
					if (pos.x > -1.361 && pos.x < -0.484)
					{
						Case = 12;
						if ( ! script_a[i].Placed)
						{
							Count_Moves++;
							tube [i].transform.position = new Vector3 (-0.9225f, 2.0755f, -1);
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							if (Case == script_a [i].Cases [ID])
							{
								script_a [i].Placed = true;
							audio.PlayOneShot(Placed_Audio);
							}
						
						}
						}
					}
					if (pos.x > -0.484 && pos.x < 0.393)
					{
						Case = 13;
						if ( ! script_a[i].Placed)
						{
							Count_Moves++;
							tube [i].transform.position = new Vector3 (-0.0455f, 2.0755f, -1);
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							if (Case == script_a [i].Cases [ID])
							{
								script_a [i].Placed = true;
							audio.PlayOneShot(Placed_Audio);
							}
						
						}
						}
					}
					if (pos.x > 0.393 && pos.x < 1.270)
					{
						Case = 14;
						if ( ! script_a[i].Placed)
						{
							Count_Moves++;
							tube [i].transform.position = new Vector3 (0.8315f, 2.0755f, -1);
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							if (Case == script_a [i].Cases [ID])
							{
								script_a [i].Placed = true;
							audio.PlayOneShot(Placed_Audio);
							}
						
						}
						}
					}
					if (pos.x > 1.270 && pos.x < 2.147)
					{
						Case = 15;
						if ( ! script_a[i].Placed)
						{
							Count_Moves++;
							tube [i].transform.position = new Vector3 (1.7085f, 2.0755f, -1);
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							if (Case == script_a [i].Cases [ID])
							{
								script_a [i].Placed = true;
							audio.PlayOneShot(Placed_Audio);
							}
						
						}
						}
					}

				}
		//__________________________________________________________________
				if (pos.y < 1.654 && pos.y > 0.811)
				{
				
					// Fourth row: y between 0.811 and 1.654 gives cells 16 to 20, with snap y
					// 1.2325.
					if (pos.x > -2.238 && pos.x < -1.361)
					{
						Case = 16;
						if ( ! script_a[i].Placed)
						{
							Count_Moves++;
							tube [i].transform.position = new Vector3 (-1.7995f, 1.2325f, -1);
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							if (Case == script_a [i].Cases [ID])
							{
								script_a [i].Placed = true;
							audio.PlayOneShot(Placed_Audio);
							}
						
						}
						}
					}		
				
					if (pos.x > -1.361 && pos.x < -0.484)
					{
						Case = 17;
						if ( ! script_a[i].Placed)
						{
							Count_Moves++;
							tube [i].transform.position = new Vector3 (-0.9225f, 1.2325f, -1);
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							if (Case == script_a [i].Cases [ID])
							{
								script_a [i].Placed = true;
							audio.PlayOneShot(Placed_Audio);
							}
						
						}
						}
					}
					if (pos.x > -0.484 && pos.x < 0.393)
					{
						Case = 18;
						if ( ! script_a[i].Placed)
						{
							Count_Moves++;
							tube [i].transform.position = new Vector3 (-0.0455f, 1.2325f, -1);
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							if (Case == script_a [i].Cases [ID])
							{
								script_a [i].Placed = true;
							audio.PlayOneShot(Placed_Audio);
							}
						
						}
						}
					}
					if (pos.x > 0.393 && pos.x < 1.270)
					{
						Case = 19;
						if ( ! script_a[i].Placed)
						{
							Count_Moves++;
							tube [i].transform.position = new Vector3 (0.8315f, 1.2325f, -1);
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							if (Case == script_a [i].Cases [ID])
							{
								script_a [i].Placed = true;
							audio.PlayOneShot(Placed_Audio);
							}
						
						}
						}
					}
					if (pos.x > 1.270 && pos.x < 2.147)
					{
						Case = 20;
						if ( ! script_a[i].Placed)
						{
							Count_Moves++;
							tube [i].transform.position = new Vector3 (1.7085f, 1.2325f, -1);
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							if (Case == script_a [i].Cases [ID])
							{
								script_a [i].Placed = true;
							audio.PlayOneShot(Placed_Audio);
							}
						
						}
						}
					}

				}
		//__________________________________________________________________
				if (pos.y < 0.811 && pos.y > 0.032)
				{
					// Fifth row: y between 0.032 and 0.811 gives cells 21 to 25. Its snap y of
					// 0.3895 keeps the 0.843 step from the row above rather than the band's
					// midpoint of 0.4215, since this band is only 0.779 tall.
					if (pos.x > -2.238 && pos.x < -1.361)
					{
						Case = 21;
						if ( ! script_a[i].Placed)
						{
							Count_Moves++;
							tube [i].transform.position = new Vector3 (-1.7995f, 0.3895f, -1);
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							if (Case == script_a [i].Cases [ID])
							{
								script_a [i].Placed = true;
							audio.PlayOneShot(Placed_Audio);
							}
						
						}
						}
					}		
	
					if (pos.x > -1.361 && pos.x < -0.484)
					{
						Case = 22;
						if ( ! script_a[i].Placed)
						{
							Count_Moves++;
							tube [i].transform.position = new Vector3 (-0.9225f, 0.3895f, -1);
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							if (Case == script_a [i].Cases [ID])
							{
								script_a [i].Placed = true;
							audio.PlayOneShot(Placed_Audio);
							}
						
						}
						}
					}
					if (pos.x > -0.484 && pos.x < 0.393)
					{
						Case = 23;
						if ( ! script_a[i].Placed)
						{
							Count_Moves++;
							tube [i].transform.position = new Vector3 (-0.0455f, 0.3895f, -1);
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							if (Case == script_a [i].Cases [ID])
							{
								script_a [i].Placed = true;
							audio.PlayOneShot(Placed_Audio);
							}
						
						}
						}
					}
					if (pos.x > 0.393 && pos.x < 1.270)
					{
						Case = 24;
						if ( ! script_a[i].Placed)
						{
							Count_Moves++;
							tube [i].transform.position = new Vector3 (0.8315f, 0.3895f, -1);
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							if (Case == script_a [i].Cases [ID])
							{
								script_a [i].Placed = true;
							audio.PlayOneShot(Placed_Audio);
							}
						
						}
						}
					}
					if (pos.x > 1.270 && pos.x < 2.147)
					{
						Case = 25;
						if ( ! script_a[i].Placed)
						{
							Count_Moves++;
							tube [i].transform.position = new Vector3 (1.7085f, 0.3895f, -1);
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							if (Case == script_a [i].Cases [ID])
							{
								script_a [i].Placed = true;
							audio.PlayOneShot(Placed_Audio);
							}
						
						}
						}
					}

				}
		//__________________________________________________________________
				if (pos.y < 0.032 && pos.y > -0.875)
				{

					// Sixth row: y between -0.875 and 0.032 gives cells 26 to 30 in a band 0.907
					// tall. Its snap y of -0.4535 again follows the 0.843 step, not the midpoint
					// of -0.4215.
					if (pos.x > -2.238 && pos.x < -1.361)
					{
						Case = 26;
						if ( ! script_a[i].Placed)
						{
							Count_Moves++;
							tube [i].transform.position = new Vector3 (-1.7995f, -0.4535f, -1);
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							if (Case == script_a [i].Cases [ID])
							{
								script_a [i].Placed = true;
							audio.PlayOneShot(Placed_Audio);
							}
						
						}
						}
					}		

					if (pos.x > -1.361 && pos.x < -0.484)
					{
						Case = 27;
						if ( ! script_a[i].Placed)
						{
							Count_Moves++;
							tube [i].transform.position = new Vector3 (-0.9225f, -0.4535f, -1);
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							if (Case == script_a [i].Cases [ID])
							{
								script_a [i].Placed = true;
							audio.PlayOneShot(Placed_Audio);
							}
						
						}
						}
					}
					if (pos.x > -0.484 && pos.x < 0.393)
					{
						Case = 28;
						if ( ! script_a[i].Placed)
						{
							Count_Moves++;
							tube [i].transform.position = new Vector3 (-0.0455f, -0.4535f, -1);
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							if (Case == script_a [i].Cases [ID])
							{
								script_a [i].Placed = true;
							audio.PlayOneShot(Placed_Audio);
							}
						
						}
						}
					}
					if (pos.x > 0.393 && pos.x < 1.270)
					{
						Case = 29;
						if ( ! script_a[i].Placed)
						{
							Count_Moves++;
							tube [i].transform.position = new Vector3 (0.8315f, -0.4535f, -1);
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							if (Case == script_a [i].Cases [ID])
							{
								script_a [i].Placed = true;
							audio.PlayOneShot(Placed_Audio);
							}
						
						}
						}
					}
					if (pos.x > 1.270 && pos.x < 2.147)
					{
						Case = 30;
						if ( ! script_a[i].Placed)
						{
							Count_Moves++;
							tube [i].transform.position = new Vector3 (1.7085f, -0.4535f, -1);
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							if (Case == script_a [i].Cases [ID])
							{
								script_a [i].Placed = true;
							audio.PlayOneShot(Placed_Audio);
							}
						
						}
						}
					}				

				}
		//__________________________________________________________________
				if (pos.y < -0.875 && pos.y > -1.718)
				{
					// Seventh row: y between -1.718 and -0.875 gives cells 31 to 35, with snap y
					// -1.2965. From here down the bands are 0.843 tall again and centred on their
					// snap y.
					if (pos.x > -2.238 && pos.x < -1.361)
					{
						Case = 31;
						if ( ! script_a[i].Placed)
						{
							Count_Moves++;
							tube [i].transform.position = new Vector3 (-1.7995f, -1.2965f, -1);
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							if (Case == script_a [i].Cases [ID])
							{
								script_a [i].Placed = true;
							audio.PlayOneShot(Placed_Audio);
							}
						
						}
						}
					}		
					if (pos.x > -1.361 && pos.x < -0.484)
					{
						Case = 32;
						if ( ! script_a[i].Placed)
						{
							Count_Moves++;
							tube [i].transform.position = new Vector3 (-0.9225f, -1.2965f, -1);
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							if (Case == script_a [i].Cases [ID])
							{
								script_a [i].Placed = true;
							audio.PlayOneShot(Placed_Audio);
							}
						
						}
						}
					}
					if (pos.x > -0.484 && pos.x < 0.393)
					{
						Case = 33;
						if ( ! script_a[i].Placed)
						{
							Count_Moves++;
							tube [i].transform.position = new Vector3 (-0.0455f, -1.2965f, -1);
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							if (Case == script_a [i].Cases [ID])
							{
								script_a [i].Placed = true;
							audio.PlayOneShot(Placed_Audio);
							}
						
						}
						}
					}
					if (pos.x > 0.393 && pos.x < 1.270)
					{
						Case = 34;
						if ( ! script_a[i].Placed)
						{
							Count_Moves++;
							tube [i].transform.position = new Vector3 (0.8315f, -1.2965f, -1);
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							if (Case == script_a [i].Cases [ID])
							{
								script_a [i].Placed = true;
							audio.PlayOneShot(Placed_Audio);
							}
						
						}
						}
					}
					if (pos.x > 1.270 && pos.x < 2.147)
					{
						Case = 35;
						if ( ! script_a[i].Placed)
						{
							Count_Moves++;
							tube [i].transform.position = new Vector3 (1.7085f, -1.2965f, -1);
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							if (Case == script_a [i].Cases [ID])
							{
								script_a [i].Placed = true;
							audio.PlayOneShot(Placed_Audio);
							}
						
						}
						}
					}

				}
		//__________________________________________________________________
				if (pos.y < -1.718 && pos.y > -2.561)
				{
					// Eighth row: y between -2.561 and -1.718 gives cells 36 to 40, with snap y
					// (-1.718 + -2.561) / 2 = -2.1395.
					if (pos.x > -2.238 && pos.x < -1.361)
					{
						Case = 36;
						if ( ! script_a[i].Placed)
						{
							Count_Moves++;
							tube [i].transform.position = new Vector3 (-1.7995f, -2.1395f, -1);
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							if (Case == script_a [i].Cases [ID])
							{
								script_a [i].Placed = true;
							audio.PlayOneShot(Placed_Audio);
							}
						
						}
						}
					}		

					if (pos.x > -1.361 && pos.x < -0.484)
					{
						Case = 37;
						if ( ! script_a[i].Placed)
						{
							Count_Moves++;
							tube [i].transform.position = new Vector3 (-0.9225f, -2.1395f, -1);
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							if (Case == script_a [i].Cases [ID])
							{
								script_a [i].Placed = true;
							audio.PlayOneShot(Placed_Audio);
							}
						
						}
						}
					}
					if (pos.x > -0.484 && pos.x < 0.393)
					{
						Case = 38;
						if ( ! script_a[i].Placed)
						{
							Count_Moves++;
							tube [i].transform.position = new Vector3 (-0.0455f, -2.1395f, -1);
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							if (Case == script_a [i].Cases [ID])
							{
								script_a [i].Placed = true;
							audio.PlayOneShot(Placed_Audio);
							}
						
						}
						}
					}
					if (pos.x > 0.393 && pos.x < 1.270)
					{
						Case = 39;
						if ( ! script_a[i].Placed)
						{
							Count_Moves++;
							tube [i].transform.position = new Vector3 (0.8315f, -2.1395f, -1);
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							if (Case == script_a [i].Cases [ID])
							{
								script_a [i].Placed = true;
							audio.PlayOneShot(Placed_Audio);
							}
						
						}
						}
					}
					if (pos.x > 1.270 && pos.x < 2.147)
					{
						Case = 40;
						if ( ! script_a[i].Placed)
						{
							Count_Moves++;
							tube [i].transform.position = new Vector3 (1.7085f, -2.1395f, -1);
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							if (Case == script_a [i].Cases [ID])
							{
								script_a [i].Placed = true;
							audio.PlayOneShot(Placed_Audio);
							}
						
						}
						}
					}

				}
		//__________________________________________________________________
				if (pos.y < -2.561 && pos.y > -3.404)
				{
					// Ninth row: y between -3.404 and -2.561 gives cells 41 to 45, with snap y
					// -2.9825.
					if (pos.x > -2.238 && pos.x < -1.361)
					{
						Case = 41;
						if ( ! script_a[i].Placed)
						{
							Count_Moves++;
							tube [i].transform.position = new Vector3 (-1.7995f, -2.9825f, -1);
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							if (Case == script_a [i].Cases [ID])
							{
								script_a [i].Placed = true;
							audio.PlayOneShot(Placed_Audio);
							}
						
						}
						}
					}		
				
					if (pos.x > -1.361 && pos.x < -0.484)
					{
						Case = 42;
						if ( ! script_a[i].Placed)
						{
							Count_Moves++;
							tube [i].transform.position = new Vector3 (-0.9225f, -2.9825f, -1);
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							if (Case == script_a [i].Cases [ID])
							{
								script_a [i].Placed = true;
							audio.PlayOneShot(Placed_Audio);
							}
						
						}
						}
					}
					if (pos.x > -0.484 && pos.x < 0.393)
					{
						Case = 43;
						if ( ! script_a[i].Placed)
						{
							Count_Moves++;
							tube [i].transform.position = new Vector3 (-0.0455f, -2.9825f, -1);
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							if (Case == script_a [i].Cases [ID])
							{
								script_a [i].Placed = true;
							audio.PlayOneShot(Placed_Audio);
							}
						
						}
						}
					}
					if (pos.x > 0.393 && pos.x < 1.270)
					{
						Case = 44;
						if ( ! script_a[i].Placed)
						{
							Count_Moves++;
							tube [i].transform.position = new Vector3 (0.8315f, -2.9825f, -1);
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							if (Case == script_a [i].Cases [ID])
							{
								script_a [i].Placed = true;
							audio.PlayOneShot(Placed_Audio);
							}
						
						}
						}
					}
					if (pos.x > 1.270 && pos.x < 2.147)
					{
						Case = 45;
						if ( ! script_a[i].Placed)
						{
							Count_Moves++;
							tube [i].transform.position = new Vector3 (1.7085f, -2.9825f, -1);
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							if (Case == script_a [i].Cases [ID])
							{
								script_a [i].Placed = true;
							audio.PlayOneShot(Placed_Audio);
							}
						
						}
						}
					}				
		
				}
		//__________________________________________________________________
				if (pos.y < -3.404 && pos.y > -4.247)
				{
					// Bottom row: y between -4.247 and -3.404 gives cells 46 to 50, with snap y
					// -3.8255. Clicks below -4.247 or above 4.183 match no row.
					if (pos.x > -2.238 && pos.x < -1.361)
					{
						Case = 46;
						if ( ! script_a[i].Placed)
						{
							Count_Moves++;
							tube [i].transform.position = new Vector3 (-1.7995f, -3.8255f, -1);
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							if (Case == script_a [i].Cases [ID])
							{
								script_a [i].Placed = true;
							audio.PlayOneShot(Placed_Audio);
							}
						
						}
						}
					}		

					if (pos.x > -1.361 && pos.x < -0.484)
					{
						Case = 47;
						if ( ! script_a[i].Placed)
						{
							Count_Moves++;
							tube [i].transform.position = new Vector3 (-0.9225f, -3.8255f, -1);
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							if (Case == script_a [i].Cases [ID])
							{
								script_a [i].Placed = true;
							audio.PlayOneShot(Placed_Audio);
							}
						
						}
						}
					}
					if (pos.x > -0.484 && pos.x < 0.393)
					{
						Case = 48;
						if ( ! script_a[i].Placed)
						{
							Count_Moves++;
							tube [i].transform.position = new Vector3 (-0.0455f, -3.8255f, -1);
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							if (Case == script_a [i].Cases [ID])
							{
								script_a [i].Placed = true;
							audio.PlayOneShot(Placed_Audio);
							}
						
						}
						}
					}
					if (pos.x > 0.393 && pos.x < 1.270)
					{
						Case = 49;
						if ( ! script_a[i].Placed)
						{
							Count_Moves++;
							tube [i].transform.position = new Vector3 (0.8315f, -3.8255f, -1);
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							if (Case == script_a [i].Cases [ID])
							{
								script_a [i].Placed = true;
							audio.PlayOneShot(Placed_Audio);
							}
						
						}
						}
					}
					// Cell 50, the last, comes from 9*5 + 4 + 1.
					if (pos.x > 1.270 && pos.x < 2.147)
					{
						Case = 50;
						if ( ! script_a[i].Placed)
						{
							Count_Moves++;
							tube [i].transform.position = new Vector3 (1.7085f, -3.8255f, -1);
						for (int ID = 0; ID < script_a [i].Cases.Length; ID++) 
						{
							if (Case == script_a [i].Cases [ID])
							{
								script_a [i].Placed = true;
							audio.PlayOneShot(Placed_Audio);
							}
						
						}
						}
					}			

				}
			}
		}
	}
	    // Update is called once per frame
	void Update () {
	
	
	}
}
