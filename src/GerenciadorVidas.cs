/*
 * Shows the life count, calls GameOver on every frame while lives are below one, and activates the
 * loss display whenever lives fall below the last value seen.
 */
using UnityEngine;
using UnityEngine.UI;

public class GerenciadorVidas : MonoBehaviour
{
	public ControladorDoJogo controladorDoJogo;
	public GameObject displayPerde;

	public static int vidas;
	private int valorAntigo;
	private Text text;

	// Use this for initialization
	void Start ()
	{
		text = GetComponent<Text> ();
		controladorDoJogo = FindObjectOfType<ControladorDoJogo> ().GetComponent<ControladorDoJogo> ();
	}

	void OnEnable()
	{
		// With this snapshot, a drop from 3 to 2 activates the display once and then sets
		// valorAntigo to 2.
		valorAntigo = vidas;
	}

	void Update ()
	{
		text.text = vidas.ToString ();
		if (vidas < 1) {
			controladorDoJogo.GameOver ();
		}
		if (valorAntigo > vidas) {
			MostrarPerda ();
			valorAntigo = vidas;
		}
	}

	public void MostrarPerda ()
	{
		// Losing the last life skips the display.
		if (vidas > 0) {
			displayPerde.SetActive (true);
		}
	}
}
