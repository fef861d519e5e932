/*
 * Shows the light unit count and runs a four-second light timer. UsarIluminar turns the light on,
 * spends one unit, plays the effect and saves. Update then counts luzCont down and, at zero or
 * below, resets it to 4 and turns the light off.
 */
using UnityEngine;
using UnityEngine.UI;

public class GerenciaL : MonoBehaviour {

	public ControladorDoJogo controladorDoJogo;
	public GameObject iluminarIcon;

	public static bool estaIluminado;
	public static float luzCont;

	private Text text;

	private ControladorInfos controladorInfos;

	public AudioSource efeitoSom;

	// Use this for initialization
	void Start () {
		text = GetComponent<Text> ();
		estaIluminado = false;
		iluminarIcon.SetActive (false);
		luzCont = 4;
		controladorDoJogo = FindObjectOfType<ControladorDoJogo>().GetComponent<ControladorDoJogo>();

		// This replaces any AudioSource assigned in the inspector with the one on this object.
		efeitoSom = GetComponent<AudioSource> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (ControladorInfos.unidadesLuz > 0) {
			text.text = ControladorInfos.unidadesLuz.ToString();
			iluminarIcon.SetActive (true);
		} else {
			iluminarIcon.SetActive (false);
			text.text = null;

		}

		if (estaIluminado) {
			if (luzCont > 0) {
				luzCont -= Time.deltaTime;
			} else {
				luzCont = 4f;
				estaIluminado = false;
			}
		}
	}

	public void UsarIluminar ()
	{
		// While the light is on, further presses do nothing, so a unit cannot be spent twice.
		if (!estaIluminado) {
			estaIluminado = true;
			ControladorInfos.unidadesLuz--;
			efeitoSom.Play ();
			controladorInfos = new ControladorInfos ();
			controladorInfos.Save ();
		}
	}
}
