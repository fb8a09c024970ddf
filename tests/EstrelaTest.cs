using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class EstrelaTest
{
	[Fact]
	public void EstrelaQueTocaANaveContaEVai()
	{
		EngineLoop.Reset(1);
		EngineLoop.scenes["Teste"] = () => { };
		EngineLoop.LoadScene("Teste");
		GameObject nave = new GameObject("personagem_costas") { layer = LayerMask.NameToLayer("personagem") };
		GameManager gm = nave.AddComponent<GameManager>();
		gm.fonteGrande = new GUIStyle();
		nave.AddComponent<Animator>();
		nave.AddComponent<AudioSource>();
		nave.AddComponent<Collider2D>();
		GameObject estrela = new GameObject("Estrela") { layer = LayerMask.NameToLayer("estrela") };
		estrela.AddComponent<Estrela>().clip = new AudioClip { name = "estrela" };
		estrela.AddComponent<Collider2D>();

		EngineLoop.Frame();

		Assert.Equal(1, gm.estrelas);
		Assert.False(estrela);
	}
}
