using UnityEngine;
using UnityEngine.UI;

public class MostrarFadas : MonoBehaviour
{
    Text text;

	// Use this for initialization
	void Start ()
    {
        text = GetComponent<UnityEngine.UI.Text>();
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Rewritten every frame so the label follows the static fairy count.
        text.text = ContadorFadas.fairies.ToString();
	}
}
