/*
 * Counts the match time down from 118 seconds, enables the beep source below 10.5 seconds, and
 * from zero on clamps the time and calls GameOver on every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GerenciadorTempo : MonoBehaviour
{
	public Text text;
	public static float tempoRestante;
	public ControladorDoJogo controladorDoJogo;

    private AudioSource somBip;

	// Use this for initialization
	void Start ()
	{
		tempoRestante = 118f;
		text = GetComponent<Text> ();
		controladorDoJogo = FindObjectOfType<ControladorDoJogo>().GetComponent<ControladorDoJogo>();

        somBip = GetComponent<AudioSource>();
        somBip.enabled = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (tempoRestante > 0) {
			tempoRestante -= Time.deltaTime;

            if(tempoRestante < 10.5f)
            {
                TocarBip();
            }

		} else {
			tempoRestante = 0;
			controladorDoJogo.GameOver ();
		}

		// The split uses 59, not 60: 118 gives 2 and 0, shown as "2:00", and 60 gives 1 and 1,
		// shown as "1:01".
		string minutos = ((int)tempoRestante / 59).ToString ();
		string segundos = (tempoRestante % 59).ToString ("00");

		text.text = minutos + ":" + segundos;
	}

    public void TocarBip()
    {
        somBip.enabled = true;

        // On the last frame the decrement can push the time below zero, and in that case the beep
        // is disabled again.
        if(tempoRestante < 0)
        {
            somBip.enabled = false;
        }
    }
}
