/*
 * Checks single game rules through the start's own commands. Rodar passes each command to
 * Hospedeiro.Executar, which sets a static or calls a script's method by name, and then returns
 * the printed screen. Each test asserts on that text or on the statics. TesteDoJogo restores every
 * static and boots the game again before each test, on a new temporary data folder.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules and branches that the jobs rest on, each once.</summary>
public class Regras : TesteDoJogo
{
	[Fact]
	public void Lives_ThreeOrFourWithAnExtraLifeUsedUpOrInAdsMode ()
	{
		Rodar ("ControladorInfos.vidaExtra = 1", "ControladorDoJogo.NovaPartida");
		Assert.Equal ((4, 0), (GerenciadorVidas.vidas, ControladorInfos.vidaExtra));
		Rodar ("GerenciadorVidas.vidas = 0", "ControladorDoJogo.TryAgainButton");
		Assert.Equal (3, GerenciadorVidas.vidas);
		Rodar ("ControladorInfos.adsMode = 1", "GerenciadorVidas.vidas = 0", "ControladorDoJogo.TryAgainButton");
		Assert.Equal (4, GerenciadorVidas.vidas);
	}

	[Fact]
	public void Ranking_EachThresholdIsStrict ()
	{
		// Each pair is points and expected place. One point above each 500 step keeps the better
		// place: 5001 is first and 5000 second, and 3000 gets no place.
		foreach ((int pontos, int vaga) in new[] { (5001, 1), (5000, 2), (4501, 2), (4500, 3), (4001, 3), (4000, 4), (3501, 4), (3500, 5), (3001, 5), (3000, 0) }) {
			Rodar ("GerenciadorPontos.pontos = " + pontos, "ControladorDoJogo.VerificarRecorde");
			Assert.Equal (vaga, ControladorDoJogo.numJogador);
		}
	}

	[Fact]
	public void Clock_ShowsMinutesBy59_BeepsUnder10AndAHalf_EndsTheGameAtZero ()
	{
		Rodar ("ControladorDoJogo.NovaPartida", "ControladorDoJogo.PauseButton");
		// Both expected texts match minutes of 59 seconds: 118 is 2×59 with 0 left, and 70 is 1×59
		// with 11 left.
		Assert.Contains ("  tempo: 2:00\n", Rodar ("GerenciadorTempo.tempoRestante = 118"));
		Assert.Contains ("  tempo: 1:11\n", Rodar ("GerenciadorTempo.tempoRestante = 70"));

		// esperar 0.05 is three frames of 1/60 s. With the frame after ContinueButton, at most
		// about 0.067 s runs, leaving the clock near 10.53 with no beep. Three more frames take it
		// to about 10.48.
		Assert.DoesNotContain ("tempo,", Rodar ("GerenciadorTempo.tempoRestante = 10.6", "ControladorDoJogo.ContinueButton", "esperar 0.05"));
		Assert.Contains ("sounds: tempo,", Rodar ("esperar 0.05"));
		string tela = Rodar ("GerenciadorTempo.tempoRestante = 0.01", "esperar 0.05");
		Assert.Contains ("  GO1: It's Over!\n", tela);
		Assert.Equal (0f, GerenciadorTempo.tempoRestante);
	}

	[Fact]
	public void PowerUps_LastTheirTimeAndATapWhileActiveSpendsNothing ()
	{
		Rodar ("ControladorInfos.unidadesEscudo = 3", "ControladorInfos.unidadesLuz = 3", "ControladorDoJogo.NovaPartida");
		// The second taps come 2.8 s in, while both power-ups still run, and spend no units.
		Rodar ("GerenciaE.UsarEscudo", "GerenciaL.UsarIluminar", "esperar 2.8", "GerenciaE.UsarEscudo", "GerenciaL.UsarIluminar");
		Assert.Equal ((2, 2), (ControladorInfos.unidadesEscudo, ControladorInfos.unidadesLuz));
		Assert.Equal ((true, true), (GerenciaE.estaProtegido, GerenciaL.estaIluminado));
		// So the shield ends between 2.8 and 3.1 s and the light between 3.1 and 4.1 s, give or
		// take the frames the commands add.
		Rodar ("esperar 0.3");
		Assert.Equal ((false, true), (GerenciaE.estaProtegido, GerenciaL.estaIluminado));
		Rodar ("esperar 1");
		Assert.False (GerenciaL.estaIluminado);
	}

	[Fact]
	public void MuteFlags_AreLoadedOnlyWhenBothKeysExist ()
	{
		// With only SoundMute saved, the flags keep their starting 1 and 1. Reiniciar reloads from
		// the same files.
		PlayerPrefs.SetInt ("SoundMute", 0);
		Reiniciar ();
		Assert.Equal ((1, 1), (ControladorDoJogo.soundMute, ControladorDoJogo.musicMute));
		PlayerPrefs.SetInt ("MusicMute", 1);
		Reiniciar ();
		Assert.Equal ((0, 1), (ControladorDoJogo.soundMute, ControladorDoJogo.musicMute));
	}

	[Fact]
	public void Themes_HorrorLaughsAndScaresAndFartsSoundAtGameOver ()
	{
		string tela = Rodar ("GerenciaLoja.modoStandard = false", "GerenciaLoja.modoHorror = true", "ControladorDoJogo.NovaPartida");
		Assert.Contains ("sounds: scary1, evilLaugh\n", tela);
		Assert.Contains ("scaryJump", Rodar ("GerenciadorVidas.vidas = 0"));

		tela = Rodar ("GerenciaLoja.modoHorror = false", "GerenciaLoja.modoFarts = true", "ControladorDoJogo.TryAgainButton", "GerenciadorVidas.vidas = 0");
		Assert.DoesNotContain ("scaryJump", tela);
		Assert.Contains ("gameoverPanel", tela);
	}

	[Fact]
	public void Languages_UnknownNamesAndOtherLanguagesKeepTheirText ()
	{
		Assert.Equal (new[] { "sem chave", "Pt" }, new[] { Rotulo ("sem chave"), Rotulo ("Pt", 3) });
	}

	private static string Rotulo (string nome, int linguagem = 0)
	{
		ControladorInfos.linguagem = linguagem;
		Text text = new GameObject (nome).AddComponent<Text> ();
		// Outside a scene build, AddComponent awakens the component at once, so the text must hold
		// the key before LocalizacaoInfo is added.
		text.text = nome;
		text.gameObject.AddComponent<LocalizacaoInfo> ();
		return text.text;
	}

	[Fact]
	public void Exit_LightsAndSoundsOnlyForThePlayerAndOnlyOnce ()
	{
		Rodar ("ControladorDoJogo.NovaPartida");
		GameObject pedra = new GameObject ("pedra");
		// pedra has a Collider but no Player tag, so the exit must stay dark for it.
		GameObject.Find ("saida").SendMessage ("OnTriggerEnter", pedra.AddComponent<Collider> ());
		Assert.DoesNotContain ("lights on", Hospedeiro.Tela ());

		Rodar ("entrar saida");
		// The sound and light are put out by hand, so a second entry that lit or played them again
		// would show on the screen.
		GameObject.Find ("saida").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("luz").GetComponent<Light> ().enabled = false;
		string tela = Rodar ("entrar saida");
		Assert.DoesNotContain ("lights on", tela);
		Assert.DoesNotContain ("saida", tela);
	}
}
