/*
 * Plays the game from its start screen through each job, with one xUnit test per job, and checks
 * the results on the saved data and on the screen. Each test drives the game through Rodar, which
 * takes command strings such as a method to call, a field assignment, "esperar" with seconds,
 * "digitar" with text or "entrar" with an object name, and returns the screen as text. The tests
 * then check that text, the active scene, static fields and PlayerPrefs. Reiniciar restarts the
 * game inside a test, so the tests can check that values saved before the restart come back.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>One short test for each job of the game, run from the start.</summary>
public class Trabalhos : TesteDoJogo
{
	/// <summary>
	/// Reads the active scene's name on each access, so it reflects any load caused by the commands
	/// run just before.
	/// </summary>
	private static string Cena => SceneManager.GetActiveScene ().name;

	/// <summary>
	/// The first asserts check a fresh start, where all five saved item counts are zero. Then
	/// values are saved through ControladorInfos.Save and PlayerPrefs, and after Reiniciar the shop
	/// shield line shows them.
	/// </summary>
	[Fact]
	public void Boot_LoadsTheSavedItemsAndFlagsAndGoesToTheMainMenu ()
	{
		Assert.Equal ("Main_Menu", Cena);
		Assert.Same (Object.FindObjectOfType<MenuPrincipal> (), Object.FindObjectOfType<ControladorDoJogo> ().menuPrincipal);
		Assert.Equal (new[] { 0, 0, 0, 0, 0 }, SaveLoadManager.LoadPlayer ());
		Assert.Contains ("sounds: titleMusica\n", Hospedeiro.Tela ());

		ControladorInfos.unidadesEscudo = 2;
		ControladorInfos.fartsMode = 1;
		new ControladorInfos ().Save ();
		PlayerPrefs.SetInt ("SoundMute", 1);
		PlayerPrefs.SetInt ("MusicMute", 0);
		Reiniciar ();
		Assert.Equal ("Main_Menu", Cena);
		Assert.Equal ((2, 1), (ControladorInfos.unidadesEscudo, ControladorInfos.fartsMode));
		Assert.Equal ((1, 0), (ControladorDoJogo.soundMute, ControladorDoJogo.musicMute));
		Assert.Contains ("  escudosLoja: 2", Hospedeiro.Tela ());
	}

	[Fact]
	public void NewGame_StartsFaseOneWithLivesPowerUpsClockAndTheAppliedMuteFlags ()
	{
		string tela = Rodar ("ControladorDoJogo.musicMute = 0", "ControladorDoJogo.NovaPartida");
		Assert.Equal ("Fase_1-1", Cena);
		Assert.Contains ("  tempo: 1:59\n  vidas: 3\n  pontos: 0\n  escudos: 1\n  luzes: 1\n", tela);
		Assert.Contains ("pictures: escudoIcon, iluminarIcon, pauseButton\n", tela);
		Assert.Contains ("sounds: musica1 (muted)\n", tela);
		Assert.Equal ((1, 0), (PlayerPrefs.GetInt ("SoundMute"), PlayerPrefs.GetInt ("MusicMute")));
	}

	/// <summary>
	/// Each pair runs SeletorDeFases with the given fase. 1 goes to Fase_1-2, 16 to Fase_3-1 and 37
	/// to Fase_5-6, while both 38 and 39 go to Tela_Final.
	/// </summary>
	[Fact]
	public void LevelChange_LoadsTheSceneOfTheFase ()
	{
		foreach ((int fase, string cena) in new[] { (1, "Fase_1-2"), (16, "Fase_3-1"), (37, "Fase_5-6"), (38, "Tela_Final"), (39, "Tela_Final") }) {
			Rodar ("ControladorDoJogo.fase = " + fase, "ControladorDoJogo.SeletorDeFases");
			Assert.Equal (cena, Cena);
		}
	}

	/// <summary>
	/// The clock starts at 1:59 and reads 1:58 after one second. It still reads 1:58 after five
	/// seconds of pause, because the wait runs in scaled time. One more second after continuing
	/// brings it to 1:57.
	/// </summary>
	[Fact]
	public void Clock_CountsDownInScaledTime ()
	{
		Rodar ("ControladorDoJogo.NovaPartida", "esperar 1");
		Assert.Contains ("  tempo: 1:58\n", Rodar ("ControladorDoJogo.PauseButton", "esperar 5"));
		Assert.Contains ("  tempo: 1:57\n", Rodar ("ControladorDoJogo.ContinueButton", "esperar 1"));
	}

	/// <summary>
	/// A game over at zero lives shows no loss picture. Losing a life down to 2 after a new try
	/// does show it.
	/// </summary>
	[Fact]
	public void Lives_ShowTheLossExceptForTheLastAndEndTheGame ()
	{
		string tela = Rodar ("ControladorDoJogo.NovaPartida", "GerenciadorVidas.vidas = 0");
		Assert.Contains ("  GO1: It's Over!", tela);
		Assert.DoesNotContain ("displayPerde", tela);

		Assert.DoesNotContain ("displayPerde", Rodar ("ControladorDoJogo.TryAgainButton"));
		tela = Rodar ("GerenciadorVidas.vidas = 2");
		Assert.Contains ("  vidas: 2\n", tela);
		Assert.Contains ("pictures: displayPerde,", tela);
	}

	/// <summary>
	/// Setting mostrarGanhos is reset to false within 0.1 seconds. The gains for the same 1234
	/// points are 1100, 850 and 600 for 3, 2 and 1 lives left, so each life counts 250.
	/// </summary>
	[Fact]
	public void Score_ShowsThePointsAndTheGainByLivesLeft ()
	{
		Rodar ("ControladorDoJogo.NovaPartida", "GerenciadorPontos.pontos = 1234", "GerenciadorPontos.mostrarGanhos = true", "esperar 0.1");
		Assert.False (GerenciadorPontos.mostrarGanhos);
		Assert.Contains ("  pontos: 1234\n  displayPontos: +1100\n", Rodar ("DisplayPontos.BotaPontosGanhos"));
		Assert.Contains ("  displayPontos: +850\n", Rodar ("GerenciadorVidas.vidas = 2", "DisplayPontos.BotaPontosGanhos"));
		Assert.Contains ("  displayPontos: +600\n", Rodar ("GerenciadorVidas.vidas = 1", "DisplayPontos.BotaPontosGanhos"));
		Assert.DoesNotContain ("displayPontos", Rodar ("DisplayPontos.SetOffPontos"));
	}

	/// <summary>
	/// Two saved shields give one on the HUD after one use, and saved slot 0 drops to 1. Waiting
	/// past the 3-second shield and using the last unit removes the counter and the icon. The shop
	/// line then reads 0 even after the count is set to -1.
	/// </summary>
	[Fact]
	public void Shield_SpendsASavedUnitAndShowsOnlyWhileUnitsRemain ()
	{
		string tela = Rodar ("ControladorInfos.unidadesEscudo = 2", "ControladorDoJogo.NovaPartida", "GerenciaE.UsarEscudo");
		Assert.True (GerenciaE.estaProtegido);
		Assert.Contains ("  escudos: 1\n", tela);
		Assert.Equal (1, SaveLoadManager.LoadPlayer () [0]);

		tela = Rodar ("esperar 3.1", "GerenciaE.UsarEscudo");
		Assert.DoesNotContain ("escudos", tela);
		Assert.DoesNotContain ("escudoIcon", tela);
		Assert.Contains ("  escudosLoja: 0\n", Rodar ("ControladorInfos.unidadesEscudo = -1", "ControladorDoJogo.GameOverQuit"));
	}

	/// <summary>
	/// Saved slot 1 holds the light units. Waiting 4.1 seconds and using the last unit removes the
	/// icon.
	/// </summary>
	[Fact]
	public void Light_SpendsASavedUnitWithItsSound ()
	{
		string tela = Rodar ("ControladorInfos.unidadesLuz = 2", "ControladorDoJogo.NovaPartida", "GerenciaL.UsarIluminar");
		Assert.True (GerenciaL.estaIluminado);
		Assert.Contains ("  luzes: 1\n", tela);
		Assert.Contains ("sounds: luzes, musica1\n", tela);
		Assert.Equal (1, SaveLoadManager.LoadPlayer () [1]);
		Assert.DoesNotContain ("iluminarIcon", Rodar ("esperar 4.1", "GerenciaL.UsarIluminar"));
	}

	[Fact]
	public void PauseAndContinue_StopAndRestartTime ()
	{
		string tela = Rodar ("ControladorDoJogo.NovaPartida", "ControladorDoJogo.PauseButton");
		Assert.Equal ((0f, true), (Time.timeScale, Player.estaPausado));
		Assert.Contains ("  Pt: Paused\n", tela);
		Assert.DoesNotContain ("pauseButton", tela);
		// Pressing pause while the leave dialog is open does not bring back the "Paused" text.
		Assert.DoesNotContain ("Pt", Rodar ("ControladorDoJogo.PauseQuitButton", "ControladorDoJogo.PauseButton"));

		tela = Rodar ("ControladorDoJogo.PauseQuitNo", "ControladorDoJogo.ContinueButton");
		Assert.Equal ((1f, false), (Time.timeScale, Player.estaPausado));
		Assert.DoesNotContain ("Pt", tela);
		Assert.Contains ("pauseButton", tela);
	}

	/// <summary>
	/// Leaving resets the shield used earlier to unprotected with its count at 3. It also restores
	/// timeScale to 1 and plays the title music. The MuteButton press before leaving sets the saved
	/// sound flag to 0.
	/// </summary>
	[Fact]
	public void LeaveALevel_AsksThenGoesBackToTheMainMenu ()
	{
		string tela = Rodar ("ControladorDoJogo.NovaPartida", "GerenciaE.UsarEscudo", "ControladorDoJogo.PauseButton", "ControladorDoJogo.PauseQuitButton");
		Assert.Contains ("  Qt: Your progress will be lost. Do you want to leave?\n  Qy: Yes\n  Qn: No\n", tela);
		Assert.DoesNotContain ("Pt", tela);
		Assert.Contains ("  Pt: Paused\n", Rodar ("ControladorDoJogo.PauseQuitNo"));

		tela = Rodar ("ControladorDoJogo.MuteButton", "ControladorDoJogo.PauseQuitButton", "ControladorDoJogo.PauseQuitYes");
		Assert.Equal ("Main_Menu", Cena);
		Assert.Equal (1f, Time.timeScale);
		Assert.Contains ("sounds: titleMusica\n", tela);
		Assert.Equal (0, PlayerPrefs.GetInt ("SoundMute"));
		Assert.Equal ((false, 3f), (GerenciaE.estaProtegido, GerenciaE.escudoCont));
	}

	/// <summary>
	/// Both buttons mute the title music and set the volume to 0. The restart comes after a new
	/// game, and the next game still starts muted. Pressing both buttons again restores the sound
	/// at volume 1.
	/// </summary>
	[Fact]
	public void SoundAndMusic_ToggleAndLastAcrossARestartOnceSaved ()
	{
		string tela = Rodar ("ControladorDoJogo.MuteButton", "ControladorDoJogo.MuteMusicButton");
		Assert.Contains ("sounds: titleMusica (muted)\nvolume: 0", tela);
		Rodar ("ControladorDoJogo.NovaPartida");
		Reiniciar ();
		Assert.Contains ("sounds: musica1 (muted)\nvolume: 0", Rodar ("ControladorDoJogo.NovaPartida"));
		Assert.Contains ("sounds: musica1\nvolume: 1", Rodar ("ControladorDoJogo.MuteButton", "ControladorDoJogo.MuteMusicButton"));
	}

	/// <summary>
	/// 4200 points at zero lives selects slot 3 and pauses the player on the record screen. 3000
	/// points checked at fase 5 selects no slot and resets fase to 0, which leads to the game-over
	/// screen.
	/// </summary>
	[Fact]
	public void GameOver_OpensTheRecordScreenOrTheGameOverScreen ()
	{
		string tela = Rodar ("ControladorDoJogo.NovaPartida", "GerenciadorPontos.pontos = 4200", "GerenciadorVidas.vidas = 0");
		Assert.Equal ((3, true), (ControladorDoJogo.numJogador, Player.estaPausado));
		Assert.Contains ("  Rt: New record!\n", tela);
		Assert.DoesNotContain ("vidas", tela);

		Rodar ("ControladorDoJogo.fase = 5", "GerenciadorPontos.pontos = 3000", "ControladorDoJogo.VerificarRecorde");
		Assert.Equal ((0, 0), (ControladorDoJogo.numJogador, ControladorDoJogo.fase));
		Assert.Contains ("  GO1: It's Over!\n", Hospedeiro.Tela ());
	}

	/// <summary>
	/// 4600 points goes to slot 2, saved under the "segundo" keys, and is shown as rank 2.
	/// Registering clears numJogador to 0.
	/// </summary>
	[Fact]
	public void Record_SavesTheTypedNameInTheSlotAndShowsTheRank ()
	{
		Assert.Contains ("  nome: Ana\n", Rodar ("ControladorDoJogo.NovaPartida", "GerenciadorPontos.pontos = 4600", "GerenciadorVidas.vidas = 0", "digitar Ana"));
		string tela = Rodar ("ControladorDoJogo.RegistrarRecorde");
		Assert.Equal (("Ana", 4600), (PlayerPrefs.GetString ("segundoNick"), PlayerPrefs.GetInt ("segundoPts")));
		Assert.Contains ("  At: Amazing!\n  rank: 2\n", tela);
		Assert.DoesNotContain ("Rt", tela);
		Assert.Equal (0, ControladorDoJogo.numJogador);

		// A lower record takes the next slot, and the holders below it move down one.
		Rodar ("ControladorDoJogo.TryAgainButton", "GerenciadorPontos.pontos = 4550", "GerenciadorVidas.vidas = 0", "digitar Bia");
		Assert.Contains ("  rank: 3\n", Rodar ("ControladorDoJogo.RegistrarRecorde"));
		// The four lower slots are read in order, each as its saved name followed by its points.
		Assert.Equal (new[] { "Ana 4600", "Bia 4550", "Geek Girl 4500", "The Stranger 4000" }, new[] { "segundo", "terceiro", "quarto", "quinto" }.Select (s => PlayerPrefs.GetString (s + "Nick") + " " + PlayerPrefs.GetInt (s + "Pts")));
	}

	[Fact]
	public void AfterGameOver_TryAgainOrGoToTheMainMenu ()
	{
		string tela = Rodar ("ControladorDoJogo.NovaPartida", "GerenciadorVidas.vidas = 0", "ControladorDoJogo.TryAgainButton");
		Assert.Equal ("Fase_1-1", Cena);
		Assert.Contains ("  vidas: 3\n", tela);
		Assert.DoesNotContain ("GO1", tela);

		tela = Rodar ("GerenciadorVidas.vidas = 0", "ControladorDoJogo.GameOverQuit");
		Assert.Equal ("Main_Menu", Cena);
		Assert.DoesNotContain ("GO1", tela);
		Assert.Contains ("sounds: titleMusica\n", tela);
	}

	/// <summary>
	/// With 7 fairies, the final screen shows the fairy count and a final score of 0, and it hides
	/// the lives and the pause button. Pressing the final button with 5001 points selects slot 1
	/// and opens the record screen.
	/// </summary>
	[Fact]
	public void FinalScreen_HidesTheHudAndRanksTheRun ()
	{
		string tela = Rodar ("ControladorDoJogo.NovaPartida", "ContadorFadas.fairies = 7", "ControladorDoJogo.fase = 38", "ControladorDoJogo.SeletorDeFases");
		Assert.Contains ("  Ft3: Tap to continue!\n  fadas: 7\n  pontosFinal: 0\n", tela);
		Assert.DoesNotContain ("vidas", tela);
		Assert.DoesNotContain ("pauseButton", tela);
		Assert.Contains ("sounds: titleMusica, musica1\n", tela);

		tela = Rodar ("GerenciadorPontos.pontos = 5001", "ControlarUI.FinalButton");
		Assert.Equal (1, ControladorDoJogo.numJogador);
		Assert.Contains ("  Rt: New record!\n", tela);
		Assert.DoesNotContain ("Ft1", tela);
	}

	/// <summary>
	/// Entering the object named saida turns on the luz light and adds the saida sound after the
	/// music.
	/// </summary>
	[Fact]
	public void ExitFound_PlaysItsSoundAndLightsIt ()
	{
		Assert.DoesNotContain ("lights on", Rodar ("ControladorDoJogo.NovaPartida"));
		string tela = Rodar ("entrar saida");
		Assert.Contains ("lights on: luz\nsounds: musica1, saida\n", tela);
	}

	/// <summary>
	/// The leave dialog is opened again for each language value: 0 gives English, 1 Portuguese and
	/// 2 Spanish. PauseQuitNo closes it between rounds.
	/// </summary>
	[Fact]
	public void Languages_LocaliseEachLabelWhenEnabled ()
	{
		Rodar ("ControladorDoJogo.NovaPartida", "ControladorDoJogo.PauseButton");
		foreach ((int linguagem, string texto) in new[] { (0, "Your progress will be lost."), (1, "Seu progresso será perdido."), (2, "Tu progreso se perderá.") }) {
			Assert.Contains ("  Qt: " + texto, Rodar ("ControladorInfos.linguagem = " + linguagem, "ControladorDoJogo.PauseQuitButton"));
			Rodar ("ControladorDoJogo.PauseQuitNo");
		}
	}

	/// <summary>
	/// The game over at 1500 points must appear as a leaderboard report in the captured output,
	/// read from saida.
	/// </summary>
	[Fact]
	public void LeaderboardReport_SendsTheScoreOfEveryGameOver ()
	{
		Rodar ("ControladorDoJogo.NovaPartida", "GerenciadorPontos.pontos = 1500", "GerenciadorVidas.vidas = 0");
		Assert.Contains ("leaderboard YOUR_LEADERBOARD_ID: 1500\n", saida.ToString ());
	}
}
