/*
 * Holds state that several scripts share: static counts of shield and light units, mode values and
 * an extra-life count, plus a top-five ranking that each new instance reads from PlayerPrefs. Load
 * copies five stored ints into the statics, and Save passes the instance to SaveLoadManager, so
 * callers create a fresh instance before saving or comparing scores.
 */
using UnityEngine;

public class ControladorInfos {

	public static int linguagem;

	public static int unidadesEscudo;
	public static int unidadesLuz;
	public static int adsMode;
	public static int horrorMode;
	public static int fartsMode;

	public static int vidaExtra;

	/// <summary>
	/// These initializers run on every construction, so each new instance re-reads the current
	/// ranking; the second argument is the value used when the key is absent.
	/// </summary>
	public string firstNick = PlayerPrefs.GetString ("primeiroNick", "Supreme Gamer");
	public int firstPts = PlayerPrefs.GetInt ("primeiroPts", 5000);
	public int firstFadas = 10;

	public string secondNick = PlayerPrefs.GetString ("segundoNick", "Geek Girl");
	public int secondPts = PlayerPrefs.GetInt ("segundoPts", 4500);
	public int secondFadas = 9;

	public string thirdNick = PlayerPrefs.GetString ("terceiroNick", "The Stranger");
	public int thirdPts = PlayerPrefs.GetInt ("terceiroPts", 4000);
	public int thirdFadas = 8;

	public string fourNick = PlayerPrefs.GetString ("quartoNick", "S2Coxinha");
	public int fourPts = PlayerPrefs.GetInt ("quartoPts", 3500);
	public int fourFadas = 7;

	public string fiveNick = PlayerPrefs.GetString ("quintoNick", "IKnowTheWay");
	public int fivePts = PlayerPrefs.GetInt ("quintoPts", 3000);
	public int fiveFadas = 6;

	public void Save ()
	{
		SaveLoadManager.SavePlayer (this);
	}

	public void Load ()
	{
		// Load reads indices 0 to 4, so LoadPlayer must return at least five ints in this order:
		// shield, light, ads, horror, farts.
		int[] data = SaveLoadManager.LoadPlayer ();
		unidadesEscudo = data [0];
		unidadesLuz = data [1];
		adsMode = data [2];
		horrorMode = data [3];
		fartsMode = data [4];
	}
}
