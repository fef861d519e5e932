// exemplo: the start. A console program that does the host's part, as Unity and the scene files
// would: it builds the scenes (Cenas), delivers each command read from standard input, runs the
// frames of the engine stand-in and prints the screen after each command.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Hospedeiro
{
	public const float Passo = 1f / 60f;

	public static void Main ()
	{
		Iniciar ();
		Console.WriteLine (Tela ());
		string linha;
		while ((linha = Console.ReadLine ()) != null) {
			if (linha.Trim () == "") {
				continue;
			}
			Console.WriteLine ("> " + linha.Trim ());
			try {
				Executar (linha.Trim ());
			} catch (Exception e) {
				Console.WriteLine ("error: " + e.Message);
			}
			Console.WriteLine (Tela ());
		}
	}

	public static void Iniciar ()
	{
		Engine.BuildScene = Cenas.Construir;
		Engine.Load (Cenas.Inicial);
		// The controller's Start asks for Main_Menu, which loads on the frame after.
		Engine.Frame (Passo);
		Engine.Frame (Passo);
	}

	/// <summary>One command; all but esperar are followed by one frame.</summary>
	public static void Executar (string linha)
	{
		string[] partes = linha.Split (' ', 2);
		string resto = partes.Length > 1 ? partes [1].Trim () : "";
		Match chamada = Regex.Match (linha, @"^(\w+)\.(\w+)\s*(=\s*(.*))?$");
		if (partes [0] == "esperar") {
			double quadros = Math.Round (double.Parse (resto, CultureInfo.InvariantCulture) / Passo);
			for (int i = 0; i < quadros; i++) {
				Engine.Frame (Passo);
			}
			return;
		}
		if (partes [0] == "digitar") {
			InputField campo = Object.FindObjectOfType<InputField> () ?? throw new ArgumentException ("no name field on the screen");
			// A tap focuses the field, and the scripts open the keyboard that the player types on.
			campo.isFocused = true;
			Engine.Frame (Passo);
			TouchScreenKeyboard.device.text = resto;
			Engine.Frame (Passo);
			TouchScreenKeyboard.device.active = false;
			campo.isFocused = false;
		} else if (partes [0] == "entrar") {
			GameObject alvo = GameObject.Find (resto) ?? throw new ArgumentException ("no object " + resto + " on the screen");
			GameObject jogador = GameObject.FindWithTag ("Player") ?? throw new ArgumentException ("no player on the screen");
			alvo.SendMessage ("OnTriggerEnter", jogador.GetComponent<Collider> ());
		} else if (chamada.Success) {
			Type tipo = typeof (ControladorDoJogo).Assembly.GetType (chamada.Groups [1].Value) ?? throw new ArgumentException ("unknown type " + chamada.Groups [1].Value);
			string membro = chamada.Groups [2].Value;
			if (chamada.Groups [3].Success) {
				FieldInfo campo = tipo.GetField (membro, BindingFlags.Public | BindingFlags.Static) ?? throw new ArgumentException ("no static field " + membro);
				campo.SetValue (null, Convert.ChangeType (chamada.Groups [4].Value.Trim (), campo.FieldType, CultureInfo.InvariantCulture));
			} else {
				Component alvo = typeof (Component).IsAssignableFrom (tipo) ? Object.FindObjectOfType (tipo) : null;
				(alvo ?? throw new ArgumentException ("no active " + tipo.Name)).gameObject.SendMessage (membro);
			}
		} else {
			throw new ArgumentException ("unknown command " + linha);
		}
		Engine.Frame (Passo);
	}

	/// <summary>The scene, the visible texts and pictures, the lit lights, the sounds that play and the volume.</summary>
	public static string Tela ()
	{
		List<string> tela = new List<string> { "scene: " + SceneManager.GetActiveScene ().name };
		List<string> imagens = new List<string> (), luzes = new List<string> (), sons = new List<string> ();
		foreach (Component componente in Object.FindObjectsOfType<Component> ()) {
			if (componente is Text text && text.enabled && !string.IsNullOrEmpty (text.text)) {
				tela.Add ("  " + text.name + ": " + text.text);
			} else if (componente is InputField campo && !string.IsNullOrEmpty (campo.text)) {
				tela.Add ("  " + campo.name + ": " + campo.text);
			} else if (componente is Light luz && luz.enabled) {
				luzes.Add (luz.name);
			} else if (componente is AudioSource som && som.isPlaying) {
				sons.Add (som.name + (som.mute ? " (muted)" : ""));
			} else if (componente is Transform transform && transform.childCount == 0 && componente.GetComponent<Behaviour> () == null && componente.GetComponent<Collider> () == null) {
				imagens.Add (transform.name);
			}
		}
		if (imagens.Count > 0) {
			tela.Add ("pictures: " + string.Join (", ", imagens));
		}
		if (luzes.Count > 0) {
			tela.Add ("lights on: " + string.Join (", ", luzes));
		}
		tela.Add ("sounds: " + (sons.Count > 0 ? string.Join (", ", sons) : "none"));
		tela.Add ("volume: " + AudioListener.volume.ToString (CultureInfo.InvariantCulture));
		return string.Join ("\n", tela);
	}
}
