using System.IO;
using UnityEngine;

public static class SaveLoadManager {

	private static string Arquivo => Path.Combine (Application.persistentDataPath, "player.sav");

	public static void SavePlayer (ControladorInfos controladorInfos) {
		// The counters are static, in the order that ControladorInfos.Load reads them.
		int[] data = { ControladorInfos.unidadesEscudo, ControladorInfos.unidadesLuz, ControladorInfos.adsMode, ControladorInfos.horrorMode, ControladorInfos.fartsMode };
		Directory.CreateDirectory (Application.persistentDataPath);
		using (BinaryWriter writer = new BinaryWriter (File.Create (Arquivo))) {
			foreach (int valor in data) {
				writer.Write (valor);
			}
		}
	}

	public static int[] LoadPlayer () {
		// Nothing saved yet (the first run) reads as five zeros.
		int[] data = new int[5];
		if (File.Exists (Arquivo)) {
			using (BinaryReader reader = new BinaryReader (File.OpenRead (Arquivo))) {
				for (int i = 0; i < data.Length; i++) {
					data [i] = reader.ReadInt32 ();
				}
			}
		}
		return data;
	}
}
