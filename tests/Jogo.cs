using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the engine as a new run of the program does and loads the scenes that the host
// builds; what the game prints is kept in Saida.
public abstract class Jogo : IDisposable
{
	readonly StringWriter saida = new StringWriter();
	readonly TextWriter console = Console.Out;
	List<GameObject> cena;

	protected Jogo()
	{
		EngineLoop.Reset(1);
		Cenas.Registrar();
		Console.SetOut(saida);
	}

	public void Dispose() { Console.SetOut(console); }

	protected string Saida { get { return saida.ToString(); } }

	// The game scene for a player with that best score, without the named objects of the scene.
	protected GameManager Universo(int recorde, params string[] sem)
	{
		PlayerPrefs.SetInt("High Score", recorde);
		EngineLoop.LoadScene("Universo");
		cena = EngineLoop.objects.ToList();
		foreach (string nome in sem) EngineLoop.objects.Remove(GameObject.Find(nome));
		EngineLoop.Frame();
		return GameObject.Find("personagem_costas").GetComponent<GameManager>();
	}

	// A prefab that a spawner of the scene holds, removed or not.
	protected GameObject Prefab<T>(Func<T, GameObject> campo) where T : Component
	{
		return campo(cena.Select(o => o.GetComponent<T>()).First(c => c != null));
	}

	protected static Transform Nave { get { return GameObject.Find("personagem_costas").transform; } }

	protected static int Quantos(string nome) { return EngineLoop.objects.Count(o => o.name == nome); }

	protected static GameObject Copia(GameObject prefab, Vector3 posicao) { return (GameObject)UnityEngine.Object.Instantiate(prefab, posicao, new Quaternion()); }

	protected static bool Desenhou(string conteudo) { return GUI.drawn.Any(d => d.content == conteudo); }
}
