// The start's scenes: what Unity's scene files hold, built with the game's real classes on the
// engine stand-in of stubs/ and wired as the editor's inspector would. There is no art: a picture
// is an empty object named for what it shows.
using UnityEngine;
using UnityEngine.UI;

public static class Cenas
{
	public const string Inicial = "Inicio";

	/// <summary>
	/// Given to Engine.BuildScene and called from Engine.Load while its building flag is set, so
	/// nothing awakens or plays until Load refreshes the roots afterwards. A name that matches no
	/// branch builds nothing, and any name with the Fase_ prefix, such as Fase_3, gets the same
	/// level objects.
	/// </summary>
	public static void Construir (string cena)
	{
		if (cena == Inicial) {
			Controlador ();
		} else if (cena == "Main_Menu") {
			Menu ();
		} else if (cena.StartsWith ("Fase_")) {
			Fase ();
		} else if (cena == "Tela_Final") {
			Final ();
		}
	}

	/// <summary>
	/// A new GameObject joins Engine.roots, and SetParent moves it out of them and under pai. An
	/// object made inactive hides its whole subtree from Find, FindObjectOfType and the frame loop.
	/// </summary>
	private static GameObject Objeto (string nome, GameObject pai, bool ativo = true)
	{
		GameObject objeto = new GameObject (nome);
		if (pai != null) {
			objeto.transform.SetParent (pai.transform);
		}
		objeto.SetActive (ativo);
		return objeto;
	}

	// A label named as a LocalizacaoInfo key carries that component, and the key as its editor text.
	private static Text Rotulo (string nome, GameObject pai, bool traduzido = true)
	{
		Text text = Objeto (nome, pai).AddComponent<Text> ();
		// An untranslated label keeps a null text, so Tela skips it until a script writes one.
		if (traduzido) {
			text.text = nome;
			text.gameObject.AddComponent<LocalizacaoInfo> ();
		}
		return text;
	}

	private static AudioSource Som (string nome, GameObject pai, bool tocarAoAtivar = false)
	{
		AudioSource som = Objeto (nome, pai).AddComponent<AudioSource> ();
		// Only titleMusica below is made with true, and it starts from AudioSource.Live once
		// enabled and active; the others stay silent until something calls Play.
		som.playOnAwake = tocarAoAtivar;
		return som;
	}

	// The first scene: the persistent controller with its canvases, HUD, audio and name field.
	private static void Controlador ()
	{
		GameObject jogo = Objeto ("ControladorDoJogo", null);
		ControladorDoJogo controlador = jogo.AddComponent<ControladorDoJogo> ();
		controlador.mudarInterfaces = jogo.AddComponent<MudarInterfaces> ();

		// canvas_UI starts inactive, so the HUD's scripts under it neither Start nor Update until
		// it is activated.
		GameObject hud = controlador.canvas_UI = Objeto ("canvas_UI", jogo, false);
		Text tempo = Rotulo ("tempo", hud, false);
		tempo.gameObject.AddComponent<GerenciadorTempo> ();
		// Tela lists a playing source by its object's name, so this one shows as tempo.
		tempo.gameObject.AddComponent<AudioSource> ().playOnAwake = true; // the beep
		GerenciadorVidas vidas = Rotulo ("vidas", hud, false).gameObject.AddComponent<GerenciadorVidas> ();
		vidas.displayPerde = Objeto ("displayPerde", hud, false);
		GerenciadorPontos pontos = Rotulo ("pontos", hud, false).gameObject.AddComponent<GerenciadorPontos> ();
		// displayPontos is a child of the pontos label rather than of hud, and it starts hidden.
		pontos.displayPontos = Rotulo ("displayPontos", pontos.gameObject, false).gameObject;
		pontos.displayPontos.AddComponent<DisplayPontos> ();
		pontos.displayPontos.SetActive (false);
		controlador.gerenciaE = Rotulo ("escudos", hud, false).gameObject.AddComponent<GerenciaE> ();
		controlador.gerenciaE.escudoIcon = Objeto ("escudoIcon", hud);
		Text luzes = Rotulo ("luzes", hud, false);
		luzes.gameObject.AddComponent<AudioSource> ();
		controlador.gerenciaL = luzes.gameObject.AddComponent<GerenciaL> ();
		controlador.gerenciaL.iluminarIcon = Objeto ("iluminarIcon", hud);

		controlador.pauseButton = Objeto ("pauseButton", jogo, false);
		controlador.canvas_PauseMenu = Objeto ("canvas_PauseMenu", jogo, false);
		Rotulo ("Pt", controlador.canvas_PauseMenu);
		controlador.canvas_PauseQuitButton = Objeto ("canvas_PauseQuitButton", jogo, false);
		foreach (string chave in new[] { "Qt", "Qy", "Qn" }) {
			Rotulo (chave, controlador.canvas_PauseQuitButton);
		}

		GameObject fim = controlador.canvas_GameOver = Objeto ("canvas_GameOver", jogo, false);
		foreach (string chave in new[] { "GO1", "NGt", "MMt" }) {
			Rotulo (chave, fim);
		}
		// Tela leaves out disabled Text, so the record and rank lines stay off the screen until
		// they are enabled.
		controlador.recorde = Rotulo ("At", fim);
		controlador.recorde.enabled = false;
		controlador.rank = Rotulo ("rank", fim, false);
		controlador.rank.enabled = false;
		controlador.trailerBtn = Objeto ("trailerBtn", fim);
		controlador.lifeImg = Objeto ("lifeImg", fim, false);
		controlador.shieldImg = Objeto ("shieldImg", fim, false);

		GameObject recorde = controlador.canvas_Recorde = Objeto ("canvas_Recorde", jogo, false);
		Rotulo ("Rt", recorde);
		Rotulo ("Dt", recorde);
		// The digitar command finds this field with FindObjectOfType, which only sees it while
		// canvas_Recorde is active; RegistrarJogador below holds the same field.
		controlador.inputField = Objeto ("campoNome", recorde).AddComponent<InputField> ();
		Rotulo ("Ph", controlador.inputField.gameObject);
		Rotulo ("Ct", recorde);
		Rotulo ("nome", recorde, false).gameObject.AddComponent<RegistrarJogador> ().inputField = controlador.inputField;

		// Tela counts an active object with no children, no Behaviour and no Collider as a
		// picture, as it does scaryJump once shown.
		controlador.scaryJump = Objeto ("scaryJump", jogo, false);
		controlador.titleMusica = Som ("titleMusica", jogo, true);
		controlador.musica1 = Som ("musica1", jogo);
		controlador.scary1 = Som ("scary1", jogo);
		controlador.evilLaugh = Som ("evilLaugh", jogo);
		controlador.gameoverPanel = Som ("gameoverPanel", jogo);
	}

	private static void Menu ()
	{
		GameObject menu = Objeto ("menu", null);
		menu.AddComponent<MenuPrincipal> ();
		foreach (string chave in new[] { "NGb", "Sb", "Lb", "YCH" }) {
			Rotulo (chave, menu);
		}
		Rotulo ("escudosLoja", menu, false).gameObject.AddComponent<ContarEscudos> ();
		Rotulo ("luzesLoja", menu, false).gameObject.AddComponent<ContarIluminar> ();
	}

	// Every level: the player and the maze's exit, whose light is a child.
	private static void Fase ()
	{
		GameObject jogador = Objeto ("jogador", null);
		// The entrar command looks up the Player tag and the Collider: it finds the player by tag
		// and passes its Collider to OnTriggerEnter on the target's scripts.
		jogador.tag = "Player";
		jogador.AddComponent<Collider> ();
		jogador.AddComponent<Player> ();
		GameObject saida = Objeto ("saida", null);
		saida.AddComponent<AudioSource> ();
		saida.AddComponent<DetectarJogador> ();
		// Tela lists the luz object under lights on for as long as this Light is enabled.
		Objeto ("luz", saida).AddComponent<Light> ();
	}

	private static void Final ()
	{
		ControlarUI controlarUI = Objeto ("final", null).AddComponent<ControlarUI> ();
		// Canvas_Final starts inactive under final, so its labels and their scripts stay idle
		// until it is activated.
		GameObject canvas = controlarUI.Canvas_Final = Objeto ("Canvas_Final", controlarUI.gameObject, false);
		foreach (string chave in new[] { "Ft1", "Ft2", "Ft3" }) {
			Rotulo (chave, canvas);
		}
		Rotulo ("fadas", canvas, false).gameObject.AddComponent<MostrarFadas> ();
		Rotulo ("pontosFinal", canvas, false).gameObject.AddComponent<MostrarPontos> ();
	}
}
