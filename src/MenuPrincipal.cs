using UnityEngine;

public class MenuPrincipal : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// The controller lives across scenes, so each time the menu loads it takes this new menu.
		FindObjectOfType<ControladorDoJogo> ().PegarReferMenu ();
	}
}
