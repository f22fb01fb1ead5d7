using UnityEngine;
using System.Collections;

/// <summary>
/// Plays the win sequence once the AmpouleCollision on this object reports Win. It saves progress
/// and best score to PlayerPrefs, then shows the menu and the stars. An AudioSource is needed for
/// audio.
/// </summary>
public class WinningScript : MonoBehaviour {

	private AmpouleCollision Ampoule;
	public float WaitTime;
	// Joueur en train de jouer le jeu, et ayant atteint un niveau superieur
	private int CurrentLevel, PlayerPrefsLevel;
	public GameObject MovesLeft;
	public GameObject Timer;
	private Moves_Left left;
	private TimerScript Timescript;
	private int OldScore;
	// Les sons utilisé lors des animations de victoire
	public AudioClip Win_Audio;
	private int x;
	/// <summary>
	/// Filled from Win[1] to Win[3] in Start, so Win needs at least four entries.
	/// </summary>
	private BoxCollider2D[] MenuBox = new BoxCollider2D[3];
	// Tout les niveau posséde cette animation dans un objet enfant
	public GameObject[] Win;
	private SpriteRenderer[] Win_Renderer;
	private Animator[] Win_Animator;
	public AudioClip Gagne_Audio;
	public AudioClip Stars_Audio;
	public int StarOne, StarTwo;
	// Lors de la victoire seulement notre bouton menu peut etre utilisé, donc il faut desactiver le bouton pause
	public GameObject Paused;
	private CircleCollider2D Pause_Circle;

	// Use this for initialization
	void Start () {
		// Fetched for every level, not only move levels, because SlowAction always sets
		// left.YouLose.
		left = MovesLeft.GetComponent <Moves_Left> ();
		// Les boutons de Win se trouvent a partir du 2eme objet enfant
		for (int i = 0; i < MenuBox.Length; i++) {
			MenuBox[i] = Win[i+1].GetComponent<BoxCollider2D>();
		}
		// Recuperer le collider du bouton pause
		Pause_Circle = Paused.GetComponent<CircleCollider2D>();
		// initialiser tout les variables
		Win_Renderer = new SpriteRenderer[Win.Length];
		// One shorter than Win because Win[0] gets no animator. Win_Animator[i] belongs to
		// Win[i+1], so Win_Animator[12] drives the same child as Win_Renderer[13].
		Win_Animator = new Animator[Win.Length -1];
		Ampoule = gameObject.GetComponent <AmpouleCollision> ();
		// GetInt returns 0 for a missing key. On a first run any level passes the unlock test, and
		// an unplayed level has OldScore 0.
		PlayerPrefsLevel = PlayerPrefs.GetInt ("Levels");
		CurrentLevel = Application.loadedLevel;
		// Garder en memoire le meilleur score absolu
		OldScore = PlayerPrefs.GetInt (CurrentLevel.ToString ());
		// Dans le niveau de 1 a 15 on calcul le nombre de mouvements restant
		if (CurrentLevel <= 15 || CurrentLevel >= 23) {
			left = MovesLeft.GetComponent <Moves_Left> ();
		}
		// Dans le Niveau de 16 a 22 on prend en compte le temps restant
		if (CurrentLevel > 15 && CurrentLevel < 23) {
			Timescript = Timer.GetComponent<TimerScript> ();
		}
		// Desactiver les renderers de tous les objets enfants
		for (int i = 0; i < Win.Length; i++) {
			Win_Renderer[i] = Win[i].GetComponent <SpriteRenderer> ();
			Win_Renderer[i].enabled = false;
		}
		//En range l'animator des texte et boutons dans un tableau
		for (int i = 0; i < Win.Length-1; i++) {
			Win_Animator[i] = Win[i+1].GetComponent <Animator> ();
		}
	}
	// Lancer l'animation de victoire, seulement si l'ampoule est allumée
	void Update(){
		// x stops the coroutine from restarting on every later frame while Win stays true.
		if (Ampoule.Win == true && x == 0) {
			x = 1;
			// Desactiver le Bouton pause et lancer l'animation de victoire
			Pause_Circle.enabled = false;
			StartCoroutine(SlowAction()); // slow
		}
	}

	IEnumerator SlowAction()
	{
		//Si l'utilisateur est rendu au niveau suivant en en re-jouant le niveau ou il était, le bouton continuer ne fonctionne plus
		if (CurrentLevel >= PlayerPrefsLevel) {
			//PlayerPrefs "Levels" augmente le nombre de niveau disponible lors du gagner pour le jeu au complet
			PlayerPrefs.SetInt ("Levels", Application.loadedLevel+1);
		}
		/*Le Best Score s'incremente seulement si le client depasse le meilleur score, pas en normal
		  Lorsque le client gagne au niveau du 1 a 15, l'integer left contient le les mouvements restants
		   A partir du niveau 23, l'integer left contient le nombre de coups restants
		 */
		if (CurrentLevel <= 15 && OldScore < left.Total || CurrentLevel >= 23 && OldScore < left.Total) {
			PlayerPrefs.SetInt (CurrentLevel.ToString(), left.Total);
			// Un integer doit etre utilisé pour comparer le best score du client dans le niveau 16 a 22
		} else if (CurrentLevel > 15 && CurrentLevel < 23 && OldScore < Timescript.TimeInt) {
			PlayerPrefs.SetInt (CurrentLevel.ToString(), Timescript.TimeInt);
		}
		// Desactive le timer et le Compteur de mouvement dans les niveaux qui contiennent ces Scripts
		left.YouLose = true;
		audio.PlayOneShot (Win_Audio);
		// Gagne_Audio starts only after Win_Audio has played through.
		yield return new WaitForSeconds(Win_Audio.length);
		audio.PlayOneShot (Gagne_Audio);
		// Egaliser les boutons fonctionnels a True pour l'utilisation de ces boutons
		for (int i = 0; i < MenuBox.Length; i++) {
			MenuBox[i].enabled = true;
		}
		// With 16 entries in Win, this loop animates Win[1] to Win[12] and the next lights Win[0]
		// to Win[12]. Indices 13 to 15 are the stars and stay hidden until earned.
		for(int i = 0; i < Win.Length -4; i++) {
			Win_Animator[i].SetBool ("Gagne", true);
		}
		// Allume les images PERFECT, Bouton Continuer, Bouton Menu
		for(int i = 0; i < Win.Length - 3; i++) {
			Win_Renderer[i].enabled = true;
		}
		// Notre condition d'etoiles en fonction du nombre de coups ou au temps restant
		if (CurrentLevel <= 15 || CurrentLevel >= 23) {
			// Si le Nombre de Coups est superieur ou egal  au nombre de coup pour le premier etoile
			if (left.Total >= StarOne) {
				// Activer le renderer de la premiere etoile, appliquer un son
				Win_Renderer[13].enabled = true;
				// Reaching StarOne gives three stars, StarTwo two, and anything from 0 one; a
				// negative result shows none. For example, StarOne 10, StarTwo 5 and Total 7 give
				// two stars.
				Win_Animator[12].SetBool ("Gagne", true);
				yield return new WaitForSeconds(0.9f);
				audio.PlayOneShot (Stars_Audio); // Star1
				// Deuxieme etoile
				yield return new WaitForSeconds(Stars_Audio.length);
				// Each following star waits until the previous Stars_Audio clip has finished.
				Win_Renderer [14].enabled = true;
				Win_Animator[13].SetBool ("Gagne", true);
				yield return new WaitForSeconds(0.3f);
				audio.PlayOneShot (Stars_Audio); // Star2
				// Troisième etoile Apres le son
				yield return new WaitForSeconds(Stars_Audio.length);
				Win_Renderer [15].enabled = true;
				Win_Animator[14].SetBool ("Gagne", true);
				yield return new WaitForSeconds(0.2f);
				audio.PlayOneShot (Stars_Audio); // Star3
				// Le nombre de mouvements est inferieur que le premier etoile, mais superieur que la deuxieme etoile
			}else if(left.Total < StarOne && left.Total >= StarTwo){
				Win_Renderer[13].enabled = true;
				Win_Animator[12].SetBool ("Gagne", true);
				yield return new WaitForSeconds(0.9f);
				audio.PlayOneShot (Stars_Audio); // Star1
				// Deuxieme etoile
				yield return new WaitForSeconds(Stars_Audio.length);
				Win_Renderer [14].enabled = true;
				Win_Animator[13].SetBool ("Gagne", true);
				yield return new WaitForSeconds(0.3f);
				audio.PlayOneShot (Stars_Audio); // Star2
				// Le nombre de mouvements est inferieur que l'etoile deux, mais superieur de 0
			}else if(left.Total < StarTwo && left.Total >= 0){
				Win_Renderer[13].enabled = true;
				Win_Animator[12].SetBool ("Gagne", true);
				yield return new WaitForSeconds(0.9f);
				audio.PlayOneShot (Stars_Audio); // Star1
			}
		}
		// Same thresholds applied to TimeInt, so more time left earns more stars.
		if (CurrentLevel > 15 && CurrentLevel < 23) {
			// Condition du Timer; le temps est superieur ou egal a la premiere etoile
			if(Timescript.TimeInt >= StarOne){
				// Activer la premiere etoile et appliquer un son
				Win_Renderer[13].enabled = true;
				Win_Animator[12].SetBool ("Gagne", true);
				yield return new WaitForSeconds(0.9f);
				audio.PlayOneShot (Stars_Audio); // star1
				// Deuxieme etoile
				yield return new WaitForSeconds(Stars_Audio.length);
				Win_Renderer [14].enabled = true;
				Win_Animator[13].SetBool ("Gagne", true);
				yield return new WaitForSeconds(0.3f);
				audio.PlayOneShot (Stars_Audio); // star2
				//Troisieme etoile
				yield return new WaitForSeconds(Stars_Audio.length);
				Win_Renderer [15].enabled = true;
				Win_Animator[14].SetBool ("Gagne", true);
				yield return new WaitForSeconds(0.2f);
				audio.PlayOneShot (Stars_Audio); // star3
				// le Temps est inferieur a l'etoile 1 mais superieur a l'etoile 2
			}else if(Timescript.TimeInt < StarOne && Timescript.TimeInt >= StarTwo){
				// Activer etoile 1 et appliquer un son
				Win_Renderer[13].enabled = true;
				Win_Animator[12].SetBool ("Gagne", true);
				yield return new WaitForSeconds(0.9f);
				audio.PlayOneShot (Stars_Audio); // star1
				// Apres le son et le temps d'attente, deuxieme etoile
				yield return new WaitForSeconds(Stars_Audio.length);
				Win_Renderer [14].enabled = true;
				Win_Animator[13].SetBool ("Gagne", true);
				yield return new WaitForSeconds(0.3f);
				audio.PlayOneShot (Stars_Audio); // star2
				// le Temps est inferieur a l'etoile 2 mais superieur a 0
			}else if(Timescript.TimeInt < StarTwo && Timescript.TimeInt >= 0){
				// Activer la premiere etoile seule
				Win_Renderer[13].enabled = true;
				Win_Animator[12].SetBool ("Gagne", true);
				yield return new WaitForSeconds(0.9f);
				audio.PlayOneShot (Stars_Audio); // star1
			}
		}
	}
}
