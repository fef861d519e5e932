using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using UnityEngine.Advertisements;

/// <summary>
/// Lives across scene loads and owns the shared canvases, music and game state; the level scenes
/// find it with FindObjectOfType.
/// </summary>
public class ControladorDoJogo : MonoBehaviour
{
	/*------------------------------------------------------------------------------*/
	public static int fase; //---------Fase a ser carregada

	/// <summary>
	/// Rank slot 1 to 5 that RegistrarRecorde writes to, 0 when the score made no slot; TeveRecorde
	/// resets it to 0.
	/// </summary>
	public static int numJogador; //---------Controla o jogador do ranking
	public MenuPrincipal menuPrincipal; //---------Referencia das telas (Menu Principal)
	public MudarInterfaces mudarInterfaces; //---------Referencia do menu de customizacao
	public GerenciaE gerenciaE; //---------Referencia do gerenciador de escudo
	public GerenciaL gerenciaL; //---------Referencia do gerenciador de luz

	public GameObject canvas_PauseQuitButton; //---------Default canvas do PauseQuitButton (ativa no PauseQuitButton())
	public GameObject pauseButton; //---------Default botao onscreen de Pause
	public GameObject canvas_PauseMenu; //---------Default canvas do PauseMenu (ativa no PauseButton())
	public GameObject canvas_UI; //---------Default canvas das informacoes do jogador (vidas, pontos, tempo)
	public GameObject canvas_GameOver; //---------Default canvas do GameOver (ativado pelo GameOver())
	public GameObject canvas_Recorde; //---------Default canvas do Recorde (ativado na VerificarRecorde())

	public GameObject scaryJump;
	public GameObject trailerBtn;
	public GameObject lifeImg; //---------Default gameObject da imagem + 1
	public GameObject shieldImg;

	private ControladorInfos controladorInfos;
	private TouchScreenKeyboard keyboard; //---------Default teclado
	public InputField inputField; //---------Default texto de entrada digitado
	public Text recorde;
	public Text rank;
	/*------------------------------------------------------------------------------*/
	public AudioSource titleMusica;
	public AudioSource musica1;
	public AudioSource scary1; 

	public AudioSource evilLaugh;
	public AudioSource gameoverPanel;
	/// <summary>
	/// 1 means music audible, 0 means muted; the value is written to PlayerPrefs as is.
	/// </summary>
	public static int musicMute;
	/// <summary>
	/// 1 means sound on, 0 means AudioListener volume is zero; the value is written to PlayerPrefs
	/// as is.
	/// </summary>
	public static int soundMute;
	/*------------------------------------------------------------------------------*/
	private void Awake ()
	{
		Application.targetFrameRate = 60;

		musica1 = musica1.GetComponent<AudioSource> ();
		scary1 = scary1.GetComponent<AudioSource> ();
		evilLaugh = evilLaugh.GetComponent<AudioSource> ();
		titleMusica = titleMusica.GetComponent<AudioSource> ();
		gameoverPanel = gameoverPanel.GetComponent<AudioSource> ();

		gerenciaE = gerenciaE.GetComponent<GerenciaE> ();
		gerenciaL = gerenciaL.GetComponent<GerenciaL> ();

		// The audio fields must already be resolved above, because the no-saved-prefs path unmutes
		// them.
		CarregarMuteInfo ();
		CarregarItens ();
	} //---------Funcoes que serao executadas assim que o prog iniciar

	private void Start ()
	{
		fase = 0;
		numJogador = 0;
		// Without this the controller and its canvases would be destroyed by the scene load on the
		// next line.
		DontDestroyOnLoad (gameObject);
		SceneManager.LoadScene ("Main_Menu");
	} //---------Funcoes que serao executadas assim que o controlador for iniciado

	public void PegarReferMenu ()
	{
		menuPrincipal = FindObjectOfType<MenuPrincipal> ().GetComponent<MenuPrincipal> ();
	} //---------Funcao para pegar referencias do menu

	/// <summary>
	/// Only case 0 stops the title music, shows the in-game UI and starts the level music, so the
	/// first level sets up a run and later levels keep what is already playing.
	/// </summary>
	public void SeletorDeFases ()
	{
		switch (fase) {
		case 0: // - Altera para 1-1
			titleMusica.Stop ();
			// LoadScene finishes on the next frame, so the canvases shown below stay active into
			// the new scene because this object persists.
			SceneManager.LoadScene ("Fase_1-1");
			canvas_UI.SetActive (true);
			pauseButton.SetActive (true);

			if (GerenciaLoja.modoStandard) {
				musica1.Play ();
			} else if (GerenciaLoja.modoHorror) {
				scary1.Play ();
				evilLaugh.Play ();
			}

			break;
		case 1: // - Altera para 1-2
			SceneManager.LoadScene ("Fase_1-2");
			break;
		case 2: // - Altera para 1-3
			SceneManager.LoadScene ("Fase_1-3");
			break;
		case 3: // - Altera para 1-4
			SceneManager.LoadScene ("Fase_1-4");
			break;
		case 4: // - Altera para 1-5
			SceneManager.LoadScene ("Fase_1-5");
			break;
		case 5: // - Altera para 1-6
			SceneManager.LoadScene ("Fase_1-6");
			break;
		case 6: // - Altera para 1-7
			SceneManager.LoadScene ("Fase_1-7");
			break;
		case 7: // - Altera para 1-8
			SceneManager.LoadScene ("Fase_1-8");
			break;
		case 8: // - Altera para 2-1
			SceneManager.LoadScene ("Fase_2-1");
			break;
		case 9: // - Altera para 2-2
			SceneManager.LoadScene ("Fase_2-2");
			break;
		case 10: // - Altera para 2-3
			SceneManager.LoadScene ("Fase_2-3");
			break;
		case 11: // - Altera para 2-4
			SceneManager.LoadScene ("Fase_2-4");
			break;
		case 12: // - Altera para 2-5
			SceneManager.LoadScene ("Fase_2-5");
			break;
		case 13: // - Altera para 2-6
			SceneManager.LoadScene ("Fase_2-6");
			break;
		case 14: // - Altera para 2-7
			SceneManager.LoadScene ("Fase_2-7");
			break;
		case 15: // - Altera para 2-8
			SceneManager.LoadScene ("Fase_2-8");
			break;
		case 16: // - Altera para 3-1
			SceneManager.LoadScene ("Fase_3-1");
			break;
		case 17: // - Altera para 3-2
			SceneManager.LoadScene ("Fase_3-2");
			break;
		case 18: // - Altera para 3-3
			SceneManager.LoadScene ("Fase_3-3");
			break;
		case 19: // - Altera para 3-4
			SceneManager.LoadScene ("Fase_3-4");
			break;
		case 20: // - Altera para 3-5
			SceneManager.LoadScene ("Fase_3-5");
			break;
		case 21: // - Altera para 3-6
			SceneManager.LoadScene ("Fase_3-6");
			break;
		case 22: // - Altera para 3-7
			SceneManager.LoadScene ("Fase_3-7");
			break;
		case 23: // - Altera para 3-8
			SceneManager.LoadScene ("Fase_3-8");
			break;
		case 24: // - Altera para 4-1
			SceneManager.LoadScene ("Fase_4-1");
			break;
		case 25: // - Altera para 4-2
			SceneManager.LoadScene ("Fase_4-2");
			break;
		case 26: // - Altera para 4-3
			SceneManager.LoadScene ("Fase_4-3");
			break;
		case 27: // - Altera para 4-4
			SceneManager.LoadScene ("Fase_4-4");
			break;
		case 28: // - Altera para 4-5
			SceneManager.LoadScene ("Fase_4-5");
			break;
		case 29: // - Altera para 4-6
			SceneManager.LoadScene ("Fase_4-6");
			break;
		case 30: // - Altera para 4-7
			SceneManager.LoadScene ("Fase_4-7");
			break;
		case 31: // - Altera para 4-8
			SceneManager.LoadScene ("Fase_4-8");
			break;
		case 32: // - Altera para 5-1
			SceneManager.LoadScene ("Fase_5-1");
			break;
		case 33: // - Altera para 5-2
			SceneManager.LoadScene ("Fase_5-2");
			break;
		case 34: // - Altera para 5-3
			SceneManager.LoadScene ("Fase_5-3");
			break;
		case 35: // - Altera para 5-4
			SceneManager.LoadScene ("Fase_5-4");
			break;
		case 36: // - Altera para 5-5
			SceneManager.LoadScene ("Fase_5-5");
			break;
		case 37: // - Altera para 5-6
			SceneManager.LoadScene ("Fase_5-6");
			break;
		case 38:
			SceneManager.LoadScene ("Tela_Final");
			break;
		default:
			break;
		}
	} //---------Seletor de fases
		
	public void PauseButton ()
	{
		// The exact compare means pause only acts while time runs at normal speed, so a repeated
		// press does nothing.
		if (Time.timeScale == 1f) {
			Time.timeScale = 0f;
			pauseButton.SetActive (false);
			canvas_PauseMenu.SetActive (true);
			Player.estaPausado = true;
		}
	} //---------Ativa o pause do jogo

	public void ContinueButton ()
	{
		// Mirrors PauseButton: only acts when time is fully stopped.
		if (Time.timeScale == 0f) {
			Time.timeScale = 1f;
			pauseButton.SetActive (true);
			canvas_PauseMenu.SetActive (false);
			Player.estaPausado = false;
		}
	} //---------Ativa o continuar do jogo

	public void MuteButton ()
	{
		// Toggle: 1 becomes 0 with silence, 0 becomes 1 with full volume.
		if (soundMute > 0) {
			AudioListener.volume = 0f;
			soundMute = 0;
		} else {
			AudioListener.volume = 1f;
			soundMute = 1;
		}
	} //---------Ativa os mutes do yellow (sons e musicas)

	public void MuteMusicButton ()
	{ //---------Ativa os mutes do red (musicas)
		// Toggle: 1 becomes 0 with the three music sources muted; evilLaugh is never touched here.
		if (musicMute > 0) {
			titleMusica.mute = true;
			musica1.mute = true;
			scary1.mute = true;
			musicMute = 0;
		} else {
			titleMusica.mute = false;
			musica1.mute = false;
			scary1.mute = false;
			musicMute = 1;
		}
	}

	/// <summary>
	/// Reapplies the stored flags without toggling them, for example after loading them from
	/// PlayerPrefs.
	/// </summary>
	public void EstadoDosMutesSom ()
	{
		if (soundMute > 0) {
			AudioListener.volume = 1f;
			soundMute = 1;
		} else {
			AudioListener.volume = 0f;
			soundMute = 0;
		}

		if (musicMute > 0) {
			titleMusica.mute = false;
			musica1.mute = false;
			scary1.mute = false;
			musicMute = 1;
		} else {
			titleMusica.mute = true;
			musica1.mute = true;
			scary1.mute = true;
			musicMute = 0;
		}
	}

	public void PauseQuitButton ()
	{
		canvas_PauseMenu.SetActive (false);
		canvas_PauseQuitButton.SetActive (true);
	} //---------Permite o jogador sair da fase

	public void PauseQuitYes ()
	{
		// Time must be restored first, since the pause set it to zero and the menu would otherwise
		// stay frozen.
		Time.timeScale = 1f;
		musica1.Stop ();
		scary1.Stop ();
		canvas_UI.SetActive (false);
		canvas_PauseQuitButton.SetActive (false);
		fase = 0;
		PlayerPrefs.SetInt ("SoundMute", soundMute);
		PlayerPrefs.SetInt ("MusicMute", musicMute);
		titleMusica.Play ();
		// Power-up timers are static, so they are reset by hand: 4 seconds of light and 3 of
		// shield.
		GerenciaL.luzCont = 4f;
		GerenciaL.estaIluminado = false;
		GerenciaE.escudoCont = 3f;
		GerenciaE.estaProtegido = false;
		SceneManager.LoadScene ("Main_Menu");

	} //---------Sair da fase

	public void PauseQuitNo ()
	{
		canvas_PauseQuitButton.SetActive (false);
		canvas_PauseMenu.SetActive (true);
	} //---------Continuar jogando

	public void CarregarMuteInfo () {
		// Both keys must exist; if only one was saved both fall back to on.
		if (PlayerPrefs.HasKey ("SoundMute") && PlayerPrefs.HasKey ("MusicMute")) {
			soundMute = PlayerPrefs.GetInt ("SoundMute");
			musicMute = PlayerPrefs.GetInt ("MusicMute");
		} else {
			soundMute = 1;
			musicMute = 1;
			titleMusica.mute = false;
			musica1.mute = false;
			scary1.mute = false;
		}
	}

	public void GameOver ()
	{
		Player.estaPausado = true;
		musica1.Stop ();
		scary1.Stop ();
		canvas_UI.SetActive (false);
		VerificarRecorde ();
	} //---------Game Over

	public void VerificarRecorde ()
	{
		// The score is sent to the leaderboard on every game over, record or not.
		PlayGamesScript.AddScoreToLeaderboard("YOUR_LEADERBOARD_ID", GerenciadorPontos.pontos);
		controladorInfos = new ControladorInfos ();
		// Checked from the highest slot down, so the first slot beaten is the rank, e.g. 4200
		// points beats 4000 and gets slot 3. The comparison is strict, so a tie does not place.
		if (GerenciadorPontos.pontos > controladorInfos.firstPts) {
			canvas_Recorde.SetActive (true);
			numJogador = 1;
		} else if (GerenciadorPontos.pontos > controladorInfos.secondPts) {
			canvas_Recorde.SetActive (true);
			numJogador = 2;
		} else if (GerenciadorPontos.pontos > controladorInfos.thirdPts) {
			canvas_Recorde.SetActive (true);
			numJogador = 3;
		} else if (GerenciadorPontos.pontos > controladorInfos.fourPts) {
			canvas_Recorde.SetActive (true);
			numJogador = 4;
		} else if (GerenciadorPontos.pontos > controladorInfos.fivePts) {
			canvas_Recorde.SetActive (true);
			numJogador = 5;
		} else { //---------Nao obteve recorde
			numJogador = 0;
			canvas_GameOver.SetActive (true);
			if (GerenciaLoja.modoHorror) {
				scaryJump.SetActive (true);
			} else if (GerenciaLoja.modoFarts) {
				gameoverPanel.Play ();
			}
			// Only the no-record branch resets the level here; RegistrarRecorde does it for the
			// record path.
			fase = 0;
		}
	} //---------Garante se o player obteve 1 de 5 recordes

	/// <summary>
	/// Needs keyboard to be non-null, which happens only after OnGUI has opened it for the focused
	/// input field.
	/// </summary>
	public void RegistrarRecorde ()
	{
		// The holders from the beaten slot down move one slot lower, and the fifth drops out.
		string[] slots = { "primeiro", "segundo", "terceiro", "quarto", "quinto" };
		string[] nicks = { controladorInfos.firstNick, controladorInfos.secondNick, controladorInfos.thirdNick, controladorInfos.fourNick };
		int[] pts = { controladorInfos.firstPts, controladorInfos.secondPts, controladorInfos.thirdPts, controladorInfos.fourPts };
		for (int i = 4; numJogador > 0 && i >= numJogador; i--) {
			PlayerPrefs.SetString (slots [i] + "Nick", nicks [i - 1]);
			PlayerPrefs.SetInt (slots [i] + "Pts", pts [i - 1]);
		}
		switch (numJogador) {
		case 1:
			PlayerPrefs.SetString ("primeiroNick", keyboard.text);
			PlayerPrefs.SetInt ("primeiroPts", GerenciadorPontos.pontos);
			canvas_Recorde.SetActive (false);
			canvas_GameOver.SetActive (true);
			if (GerenciaLoja.modoHorror) {
				scaryJump.SetActive (true);
			} else if (GerenciaLoja.modoFarts) {
				gameoverPanel.Play ();
			}
			TeveRecorde ();
			break;
		case 2:
			PlayerPrefs.SetString ("segundoNick", keyboard.text);
			PlayerPrefs.SetInt ("segundoPts", GerenciadorPontos.pontos);
			canvas_Recorde.SetActive (false);
			canvas_GameOver.SetActive (true);
			if (GerenciaLoja.modoHorror) {
				scaryJump.SetActive (true);
			} else if (GerenciaLoja.modoFarts) {
				gameoverPanel.Play ();
			}
			TeveRecorde ();
			break;
		case 3:
			PlayerPrefs.SetString ("terceiroNick", keyboard.text);
			PlayerPrefs.SetInt ("terceiroPts", GerenciadorPontos.pontos);
			canvas_Recorde.SetActive (false);
			canvas_GameOver.SetActive (true);
			if (GerenciaLoja.modoHorror) {
				scaryJump.SetActive (true);
			} else if (GerenciaLoja.modoFarts) {
				gameoverPanel.Play ();
			}
			TeveRecorde ();
			break;
		case 4:
			PlayerPrefs.SetString ("quartoNick", keyboard.text);
			PlayerPrefs.SetInt ("quartoPts", GerenciadorPontos.pontos);
			canvas_Recorde.SetActive (false);
			canvas_GameOver.SetActive (true);
			if (GerenciaLoja.modoHorror) {
				scaryJump.SetActive (true);
			} else if (GerenciaLoja.modoFarts) {
				gameoverPanel.Play ();
			}
			TeveRecorde ();
			break;
		case 5:
			PlayerPrefs.SetString ("quintoNick", keyboard.text);
			PlayerPrefs.SetInt ("quintoPts", GerenciadorPontos.pontos);
			canvas_Recorde.SetActive (false);
			canvas_GameOver.SetActive (true);
			if (GerenciaLoja.modoHorror) {
				scaryJump.SetActive (true);
			} else if (GerenciaLoja.modoFarts) {
				gameoverPanel.Play ();
			}
			TeveRecorde ();
			break;
		default:
			break;
		}
		fase = 0;
		// This sends the score a second time on the record path, since VerificarRecorde already
		// sent it.
		PlayGamesScript.AddScoreToLeaderboard("YOUR_LEADERBOARD_ID", GerenciadorPontos.pontos);
	} //---------Se conseguir 1 dos 5 recordes

	private void TeveRecorde ()
	{
		switch (numJogador) {
		case 1:
			recorde.GetComponent<Text> ().enabled = true;
			rank.GetComponent<Text> ().enabled = true;
			rank.GetComponent<Text> ().text = "1";
			break;
		case 2:
			recorde.GetComponent<Text> ().enabled = true;
			rank.GetComponent<Text> ().enabled = true;
			rank.GetComponent<Text> ().text = "2";
			break;
		case 3:
			recorde.GetComponent<Text> ().enabled = true;
			rank.GetComponent<Text> ().enabled = true;
			rank.GetComponent<Text> ().text = "3";
			break;
		case 4:
			recorde.GetComponent<Text> ().enabled = true;
			rank.GetComponent<Text> ().enabled = true;
			rank.GetComponent<Text> ().text = "4";
			break;
		case 5:
			recorde.GetComponent<Text> ().enabled = true;
			rank.GetComponent<Text> ().enabled = true;
			rank.GetComponent<Text> ().text = "5";
			break;
		}
		// Clearing this keeps a later RegistrarRecorde call from writing into the same slot again.
		numJogador = 0;
	} //---------Ativa o texto que esta recebendo o nick que foi secientado no ranking

	private void OnGUI ()
	{
		if (inputField.isFocused) {
			// Opened once when the field takes focus, starting from its current text; the player
			// types on it.
			if (keyboard == null || !keyboard.active) {
				keyboard = TouchScreenKeyboard.Open (inputField.text);
			}
		}

		if (keyboard != null) {
			// Once a keyboard exists, its text keeps overriding the field even after focus is
			// lost.
			inputField.text = keyboard.text;
		}
	} //---------Essa funcao faz abrir o teclado para o player fazer a entrada do nick no ranking

	public void TryAgainButton ()
	{
		canvas_GameOver.SetActive (false);
		recorde.GetComponent<Text> ().enabled = false;
		rank.GetComponent<Text> ().enabled = false;
		NovaPartida ();
	} //---------Basicamente comeca uma nova partida e inicializa todos os parametros do player

	public void NovaPartida ()
	{
		Time.timeScale = 1;
		Player.estaPausado = false;
		scaryJump.SetActive (false);
		GerenciadorPontos.pontos = 0;

		// A bought extra life is used up on this run; with ads mode the fourth life comes every
		// run.
		if (ControladorInfos.vidaExtra > 0) {
			GerenciadorVidas.vidas = 4;
			ControladorInfos.vidaExtra = 0;
		} else if (ControladorInfos.adsMode > 0) {
			GerenciadorVidas.vidas = 4;
		} else {
			GerenciadorVidas.vidas = 3;
		}

		// Guarantees at least one shield and one light per run without raising counts that are
		// already higher.
		if (ControladorInfos.unidadesEscudo < 1) {
			ControladorInfos.unidadesEscudo++;
		}

		if (ControladorInfos.unidadesLuz < 1) {
			ControladorInfos.unidadesLuz++;
		}

		// Must match GerenciadorTempo.Start, which also sets 118 seconds.
		GerenciadorTempo.tempoRestante = 118f;
		recorde.GetComponent<Text> ().enabled = false;
		rank.GetComponent<Text> ().enabled = false;

		PlayerPrefs.SetInt ("SoundMute", soundMute);
		PlayerPrefs.SetInt ("MusicMute", musicMute);
		lifeImg.SetActive (false);
		trailerBtn.SetActive (true);
		shieldImg.SetActive (false);

		GerenciaL.estaIluminado = false;
		GerenciaL.luzCont = 4f;
		GerenciaE.estaProtegido = false;
		GerenciaE.escudoCont = 3f;

		// Must run before SeletorDeFases, which reads fase that is still 0 after a game over.
		mudarInterfaces.EstadoDosMutes ();
		SeletorDeFases ();
	}

	public void GameOverQuit ()
	{
		canvas_GameOver.SetActive (false);
		PlayerPrefs.SetInt ("SoundMute", soundMute);
		PlayerPrefs.SetInt ("MusicMute", musicMute);
		titleMusica.Play ();
		GerenciaL.luzCont = 4f;
		GerenciaL.estaIluminado = false;
		GerenciaE.escudoCont = 3f;
		GerenciaE.estaProtegido = false;
		lifeImg.SetActive (false);
		shieldImg.SetActive (false);
		trailerBtn.SetActive (true);
		SceneManager.LoadScene ("Main_Menu");
	}

	public void CarregarItens ()
	{
		controladorInfos = new ControladorInfos ();
		controladorInfos.Load ();
	}
} //---------Controlador da inteira logica do jogo
