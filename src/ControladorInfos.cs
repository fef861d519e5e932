using UnityEngine;

public class ControladorInfos {

	public static int linguagem;

	public static int unidadesEscudo;
	public static int unidadesLuz;
	public static int adsMode;
	public static int horrorMode;
	public static int fartsMode;

	public static int vidaExtra;

	public string firstNick = "Supreme Gamer";
	public int firstPts = 5000;
	public int firstFadas = 10;

	public string secondNick = "Geek Girl";
	public int secondPts = 4500;
	public int secondFadas = 9;

	public string thirdNick = "The Stranger";
	public int thirdPts = 4000;
	public int thirdFadas = 8;

	public string fourNick = "S2Coxinha";
	public int fourPts = 3500;
	public int fourFadas = 7;

	public string fiveNick = "IKnowTheWay";
	public int fivePts = 3000;
	public int fiveFadas = 6;

	/// <summary>
	/// The static counters are what matter, so a fresh instance is enough to save them.
	/// </summary>
	public void Save ()
	{
		SaveLoadManager.SavePlayer (this);
	}

	public void Load ()
	{
		// Expects at least five entries, in the order shield, light, ads, horror, farts.
		int[] data = SaveLoadManager.LoadPlayer ();
		unidadesEscudo = data [0];
		unidadesLuz = data [1];
		adsMode = data [2];
		horrorMode = data [3];
		fartsMode = data [4];
	}
}
