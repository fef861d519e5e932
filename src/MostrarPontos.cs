using UnityEngine;
using UnityEngine.UI;

public class MostrarPontos : MonoBehaviour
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
        // Rewritten every frame so the label tracks the static score.
        text.text = GerenciadorPontos.pontos.ToString();
    }
}
