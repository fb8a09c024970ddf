/*
 * Drives the scenes outside the game through the frame loop and checks what they print and draw:
 * the opening screens' chain to the menu, Loading's wait for registered scenes, the menu's score
 * labels and font sizes, and the delayed actions of its two buttons. Each test starts from Jogo's
 * reset engine, so preferences are empty, the screen is 1280 by 720, and time passes in 0.02 s
 * frames.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class TelasTest : Jogo
{
	[Fact]
	public void AberturasLevamAoMenu()
	{
		EngineLoop.LoadScene("Mensagem");
		EngineLoop.Wait(2.9f);
		Assert.DoesNotContain("Scene: Galtarex", Saida);
		// 6.1 s in all reach the menu. The expected text also requires each Analytics line to
		// follow its scene's Scene line.
		EngineLoop.Wait(3.2f);
		Assert.Contains("Scene: Mensagem\nAnalytics: Mensagem\nScene: Galtarex\nAnalytics: Galtarex\nScene: Menu Principal\n", Saida);
	}

	[Fact]
	public void LoadingEsperaOsNiveisEAbreOMenu()
	{
		EngineLoop.LoadScene("Loading");
		EngineLoop.Wait(0.06f);
		Assert.Equal(1, Regex.Matches(Saida, "Scene: Loading").Count);
		Assert.Equal(1, Regex.Matches(Saida, "Scene: Menu Principal").Count);

		EngineLoop.scenes.Remove("Menu Principal");
		EngineLoop.LoadScene("Loading");
		EngineLoop.Wait(0.06f);
		// Without the menu registered, Loading reloads itself every frame. One line from the first
		// run, one from this load and one for each of the three frames make 5.
		Assert.Equal(5, Regex.Matches(Saida, "Scene: Loading").Count);
	}

	[Fact]
	public void MenuMostraOsPlacares()
	{
		PlayerPrefs.SetInt("Score Atual", 7);
		PlayerPrefs.SetInt("High Score", 12);
		EngineLoop.LoadScene("Menu Principal");
		MenuPrincipal menu = GameObject.Find("Menu Principal").GetComponent<MenuPrincipal>();
		int[] fontes = new[] { 300, 500, 700, 900 }.Select(altura =>
		{
			Screen.height = altura;
			EngineLoop.Frame();
			return menu.fonteGrande.fontSize;
		}).ToArray();

		Assert.Contains("Analytics: Menu Principal", Saida);
		Assert.True(Desenhou("PLACAR ATUAL: 7") && Desenhou("MAIOR PLACAR: 12"));
		Assert.Equal(2, GUI.drawn.Count(d => d.content == "estrela"));
		Assert.Equal(new[] { 15, 25, 30, 35 }, fontes);
	}

	[Fact]
	public void EstrelaDoPlacarAtualVaiParaADireitaComOsDigitos()
	{
		Screen.height = 900;
		EngineLoop.LoadScene("Menu Principal");
		MenuPrincipal menu = GameObject.Find("Menu Principal").GetComponent<MenuPrincipal>();
		float[] x = new[] { 5, 50, 500 }.Select(placar =>
		{
			EngineLoop.Frame();
			menu.scoreAtual = placar;
			EngineLoop.Frame();
			return GUI.drawn.First(d => d.content == "estrela").rect.x;
		}).ToArray();

		Assert.True(x[1] > x[0] && x[2] > x[0]);
	}

	[Fact]
	public void BotoesDoMenuJogamESaem()
	{
		EngineLoop.LoadScene("Menu Principal");
		EngineLoop.Frame();
		EngineLoop.Click("Jogar");
		Assert.Contains("Sound: clique", Saida);
		// Jogar loads Universo between 0.7 and 0.9 s after the click, and Sair below quits within
		// the same window.
		EngineLoop.Wait(0.7f);
		Assert.DoesNotContain("Scene: Universo", Saida);
		EngineLoop.Wait(0.2f);
		Assert.Contains("Scene: Universo", Saida);

		EngineLoop.LoadScene("Menu Principal");
		EngineLoop.Frame();
		EngineLoop.Click("Sair");
		EngineLoop.Wait(0.7f);
		Assert.False(EngineLoop.quit);
		EngineLoop.Wait(0.2f);
		Assert.True(EngineLoop.quit);
	}
}
