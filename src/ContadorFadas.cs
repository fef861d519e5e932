using UnityEngine;

public class ContadorFadas : MonoBehaviour {

	// The fairies saved in the run, shown on the final screen by MostrarFadas.
	public static int fairies;
}
