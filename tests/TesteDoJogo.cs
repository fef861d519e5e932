using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts keep their state in statics, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test boots the game as the start does, on a temporary persistentDataPath, with the engine
/// stand-in and the game's statics as they start; what the game prints (the leaderboard) is kept in saida.
/// </summary>
public abstract class TesteDoJogo : IDisposable
{
	protected readonly StringWriter saida = new StringWriter ();
	private readonly TextWriter console = Console.Out;
	private readonly string pasta = Directory.CreateTempSubdirectory ().FullName;
	// The game's statics as they start, taken before any test changes them.
	private static readonly (FieldInfo, object)[] iniciais = typeof (ControladorDoJogo).Assembly.GetTypes ()
		.Where (t => t.Namespace == null)
		.SelectMany (t => t.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where (f => !f.IsLiteral && !f.IsInitOnly)
		.Select (f => (f, f.GetValue (null))).ToArray ();

	protected TesteDoJogo ()
	{
		Application.persistentDataPath = pasta;
		Console.SetOut (saida);
		Reiniciar ();
	}

	/// <summary>A new launch of the game on the same saved files.</summary>
	protected void Reiniciar ()
	{
		Engine.Reset ();
		foreach ((FieldInfo campo, object valor) in iniciais) {
			campo.SetValue (null, valor);
		}
		Hospedeiro.Iniciar ();
	}

	/// <summary>Runs the start's commands and gives the screen it prints.</summary>
	protected static string Rodar (params string[] comandos)
	{
		foreach (string comando in comandos) {
			Hospedeiro.Executar (comando);
		}
		return Hospedeiro.Tela ();
	}

	public void Dispose ()
	{
		Console.SetOut (console);
		Directory.Delete (pasta, true);
	}
}
