using UnityEngine;

public class MudarInterfaces : MonoBehaviour {

	public void EstadoDosMutes () {
		// The controller holds the saved flags and the music sources, so it applies them.
		FindObjectOfType<ControladorDoJogo> ().EstadoDosMutesSom ();
	}
}
