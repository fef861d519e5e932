/*
 * Turns on the child light and plays the attached sound the first time a Player-tagged collider
 * enters the trigger; foiEncontrada keeps later entries from repeating this.
 */
using UnityEngine;

public class DetectarJogador : MonoBehaviour {

	private Light luz;
	private AudioSource achouSaida;
    private bool foiEncontrada;

	// Use this for initialization
	void Start () {
		luz = GetComponentInChildren<Light>();
		achouSaida = GetComponent<AudioSource> ();
		luz.enabled = false;
        foiEncontrada = false;
	}

	void OnTriggerEnter (Collider other) {
		if (other.gameObject.tag == "Player" && !foiEncontrada) {
			foiEncontrada = true;
			achouSaida.Play ();
			luz.enabled = true;
		}
	}
}
