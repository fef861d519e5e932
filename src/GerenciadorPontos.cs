using UnityEngine;
using UnityEngine.UI;

public class GerenciadorPontos : MonoBehaviour
{
	public static int pontos;
	public GameObject displayPontos; //---------Mostra na tela o ganho de pontos quando o player ja pegou a estrela
	private Text text;

	public static bool mostrarGanhos;

	// Use this for initialization
	void Start ()
	{
		text = GetComponent<Text> ();
		pontos = 0;
		mostrarGanhos = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Refreshed every frame because other scripts change the static score directly.
		text.text = pontos.ToString ();
		if (mostrarGanhos) {
			MostrarGanhos ();
		}
	}

	private void MostrarGanhos ()
	{
		displayPontos.SetActive (true);
		// Cleared so the gain display is turned on once per request.
		mostrarGanhos = false;
	}
}
