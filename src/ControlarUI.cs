/*
 * On the end scene, hides the persistent controller's HUD and pause button, shows the final canvas
 * and plays the title music; the final button then runs the ranking check.
 */
using UnityEngine;

public class ControlarUI : MonoBehaviour {

	public ControladorDoJogo controladorDoJogo;
	public GameObject Canvas_Final;

	// Use this for initialization
	void Start () {
		controladorDoJogo = FindObjectOfType<ControladorDoJogo>().GetComponent<ControladorDoJogo>();
		controladorDoJogo.canvas_UI.SetActive (false);
		controladorDoJogo.pauseButton.SetActive (false);
		Canvas_Final.SetActive (true);
		controladorDoJogo.titleMusica.Play ();
	}

	public void FinalButton() {
		// Opens either the record-entry canvas or the game-over canvas, depending on the points.
		controladorDoJogo.VerificarRecorde ();
		Canvas_Final.SetActive (false);
	}
}
