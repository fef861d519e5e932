using UnityEngine;

public class GerenciaLoja : MonoBehaviour {

	// The chosen theme; the standard one is on until something chooses another.
	public static bool modoStandard = true;
	public static bool modoHorror;
	public static bool modoFarts;
}
