/*
 * Shows the shield unit count and runs a three-second shield timer. UsarEscudo turns protection
 * on, spends one unit and saves. Update then counts escudoCont down each frame and, once it
 * reaches zero or below, resets it to 3 and ends protection.
 */
using UnityEngine;
using UnityEngine.UI;

public class GerenciaE : MonoBehaviour {

	public ControladorDoJogo controladorDoJogo;
	public GameObject escudoIcon;

	private Text text;

	public static bool estaProtegido;
	public static float escudoCont;

	private ControladorInfos controladorInfos;

	// Use this for initialization
	void Start () {
		text = GetComponent<Text> ();
		escudoIcon.SetActive (false);
		controladorDoJogo = FindObjectOfType<ControladorDoJogo>().GetComponent<ControladorDoJogo>();
		estaProtegido = false;
		escudoCont = 3;
	}
	
	// Update is called once per frame
	void Update () {
		if (ControladorInfos.unidadesEscudo > 0) {
			text.text = ControladorInfos.unidadesEscudo.ToString();
			escudoIcon.SetActive (true);
		} else {
			escudoIcon.SetActive (false);
			text.text = null;

		}

		if (estaProtegido) {
			if (escudoCont > 0) {
				escudoCont -= Time.deltaTime;
			} else {
				escudoCont = 3f;
				estaProtegido = false;
			}
		}
	}

	public void UsarEscudo()
	{
		// A second press while protected neither spends a unit nor restarts the timer.
		if (!estaProtegido){
			estaProtegido = true;
			ControladorInfos.unidadesEscudo--;
			// Save receives a fresh instance so that the just-decremented static count is
			// persisted.
			controladorInfos = new ControladorInfos();
			controladorInfos.Save();
		}
	}
}
