/*
 * Plays the Universo scene frame by frame and checks the game's rules: movement after the
 * tutorial, wrapping at the edge, stars, planets, meteors, asteroids, extra lives, the bird,
 * screen shake, flying saucer, invincibility, atmospheres, saved scores and pausing. Each test
 * loads the scene through Jogo.Universo with a chosen best score, which has already run one frame.
 * Most tests also drop some spawners so that random objects stay away. They then set inputs or
 * GameManager fields and wait whole 0.02 s frames. Objects are placed by copying the scene's
 * prefabs, so contacts follow the stub engine's circle test on their radii.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class UniversoTest : Jogo
{
	// Without the spawners of planets, stars and meteors: the ship stays where it is put.
	static readonly string[] SoANave = { "Criar Planetas", "Criar Estrela", "Criar Meteoros" };

	[Fact]
	public void NaveSoSeMoveDepoisDoTutorialEDaAVoltaNaBorda()
	{
		Universo(0, "Criar Planetas");
		Input.axes["Horizontal"] = 1;
		// The tutorial lasts 13 s for a new player, so at 12.8 s the ship has not moved despite
		// full Horizontal input, and no heart is drawn.
		EngineLoop.Wait(12.8f);
		Assert.Equal(0, Nave.position.x);
		Assert.False(Desenhou("coracao"));
		EngineLoop.Wait(1.2f);
		Assert.True(Nave.position.x > 5 && Desenhou("coracao"));

		Input.axes["Horizontal"] = 0;
		Input.acceleration = new Vector3(1, 0, 0);
		float x = Nave.position.x;
		EngineLoop.Wait(1);
		// Full tilt moves the ship 26 to 28 units over the 50 frames of one second.
		Assert.InRange(Nave.position.x - x, 26, 28);

		Nave.position = new Vector3(79.9f, 0, 0);
		EngineLoop.Wait(0.1f);
		// Past the edge at 79.9, the ship reappears on the far side, left of -55, within 5 frames.
		Assert.True(Nave.position.x < -55);
	}

	[Fact]
	public void RecordeAcimaDe5MoveDeInicio()
	{
		// A best score of 6 skips the tutorial, so vertical input moves the ship more than 9 units
		// in the first second.
		Universo(6, "Criar Planetas");
		Input.axes["Vertical"] = 1;
		EngineLoop.Wait(1);
		Assert.True(Nave.position.y > 9);
	}

	[Fact]
	public void EstrelasContamEPlanetasAsDesfazem()
	{
		GameManager gm = Universo(0, "Criar Planetas");
		// 70 from Start, and the first of the one every 2 s in the first frame.
		Assert.Equal(71, Quantos("Estrela(Clone)"));
		EngineLoop.Wait(2.1f);
		Assert.Equal(72, Quantos("Estrela(Clone)"));

		GameObject estrela = Prefab<CriarEstrela>(c => c.estrela);
		// A star copied onto the ship overlaps it at once, so the next Frame counts the star and
		// destroys the copy.
		GameObject pega = Copia(estrela, Nave.position);
		EngineLoop.Frame();
		Assert.Equal(1, gm.estrelas);
		Assert.False(pega);
		Assert.Contains("Animator personagem_costas: Piscando", Saida);

		Copia(Prefab<CriarPlanetas>(c => c.planeta2), new Vector3(30, 30, 0));
		// One unit from a Marte copy, whose solid radius is 2.5, the star is removed and not
		// counted.
		GameObject perdida = Copia(estrela, new Vector3(31, 30, 0));
		EngineLoop.Wait(0.1f);
		Assert.False(perdida);
		Assert.Equal(1, gm.estrelas);
	}

	[Fact]
	public void MeteoroTiraUmaVidaForaDaInvencibilidade()
	{
		GameManager gm = Universo(0, "Criar Planetas", "Criar Estrela");
		// The first meteor appears between 11.9 and 12.1 s. Up to 500 frames, 10 s, are allowed
		// for it to reach the ship.
		EngineLoop.Wait(11.9f);
		Assert.Equal(0, Quantos("Meteoro(Clone)"));
		EngineLoop.Wait(0.2f);
		Assert.Equal(1, Quantos("Meteoro(Clone)"));
		for (int i = 0; i < 500 && gm.vidas == 3; i++) EngineLoop.Frame();
		Assert.Equal(2, gm.vidas);
		Assert.Contains("Sound: explosao\nAnimator Meteoro(Clone): Explosao\nVibrate\nAnimator personagem_costas: Hit", Saida);
		// The exploded meteor stays another 0.2 s and is gone within 0.3 s.
		EngineLoop.Wait(0.2f);
		Assert.Equal(1, Quantos("Meteoro(Clone)"));
		EngineLoop.Wait(0.1f);
		Assert.Equal(0, Quantos("Meteoro(Clone)"));

		// At 60 stars a later meteor still explodes on the ship, giving the second explosion
		// counted, but the lives stay at 2.
		gm.estrelas = 60;
		EngineLoop.Wait(9);
		Assert.Equal(2, Saida.Split("Animator Meteoro(Clone): Explosao").Length - 1);
		Assert.Equal(2, gm.vidas);
	}

	[Fact]
	public void AsteroideDerivaGiraETiraVidas()
	{
		GameManager gm = Universo(0, SoANave);
		GameObject asteroide = Prefab<CriarPlanetas>(c => c.asteroid);
		Transform longe = Copia(asteroide, new Vector3(20, 20, 0)).transform;
		EngineLoop.Wait(1);
		Assert.NotEqual(20, longe.position.x);
		// Fifty frames turn the asteroid about 7 degrees.
		Assert.InRange(longe.rotation.eulerAngles.z, 6.9f, 7.1f);

		// One asteroid contact takes the lives from 3 to 1.
		Copia(asteroide, Nave.position);
		EngineLoop.Frame();
		Assert.Equal(1, gm.vidas);

		// With 60 stars and a frame for GameManager to see them, the same contact takes nothing.
		gm.estrelas = 60;
		EngineLoop.Frame();
		Copia(asteroide, Nave.position);
		EngineLoop.Frame();
		Assert.Equal(1, gm.vidas);
	}

	[Fact]
	public void PlanetasLongeDoCentroGiramESeDesfazem()
	{
		UnityEngine.Random.InitState(6); // its draws fall on the centre too
		Universo(0, "Criar Estrela", "Criar Meteoros");
		GameObject[] planetas = EngineLoop.objects.Where(o => o.GetComponent<Planeta>() || o.GetComponent<Asteroide>()).ToArray();
		// The scene holds 10 to 50 planets and asteroids, none inside the box within 6 units of
		// the centre on each axis.
		Assert.InRange(planetas.Length, 10, 50);
		Assert.DoesNotContain(planetas, p => System.Math.Abs(p.transform.position.x) < 6 && System.Math.Abs(p.transform.position.y) < 6);
		Transform planeta = planetas.First(p => p.GetComponent<Planeta>()).transform;
		EngineLoop.Wait(1);
		// A planet turns 1 to 5 degrees in one second, slower than an asteroid.
		Assert.InRange(planeta.rotation.eulerAngles.z, 1, 5);

		// A planet copied onto another is destroyed within 5 frames.
		GameObject outro = Copia(Prefab<CriarPlanetas>(c => c.planeta2), planeta.position);
		EngineLoop.Wait(0.1f);
		Assert.False(outro);
	}

	[Fact]
	public void VidaExtraApareceAos60Segundos()
	{
		GameManager gm = Universo(0, SoANave);
		// The extra life appears between 59.9 and 60.1 s. Touching it raises the lives from 3 to 4
		// and removes it.
		EngineLoop.Wait(59.9f);
		Assert.Equal(0, Quantos("Vida(Clone)"));
		EngineLoop.Wait(0.2f);
		GameObject vida = GameObject.Find("Vida(Clone)");
		Nave.position = vida.transform.position;
		EngineLoop.Frame();
		Assert.Equal(4, gm.vidas);
		Assert.False(vida);
	}

	[Fact]
	public void PassaroSobeEDeixaUmaBarreira()
	{
		GameManager gm = Universo(6, SoANave);
		// With 20 stars, the bird appears below the ship within 0.3 s, the ship is invincible, and
		// the music choice is 3.
		gm.estrelas = 20;
		EngineLoop.Wait(0.3f);
		Transform passaro = GameObject.Find("Passaro(Clone)").transform;
		Assert.True(passaro.position.y < Nave.position.y && gm.invencivel && gm.musicaEscolhida == 3);
		// The bird leaves within 30 frames, ending invincibility and leaving a barrier 8 to 9
		// units above the ship.
		for (int i = 0; i < 30 && passaro.gameObject; i++) EngineLoop.Frame();
		Assert.False(passaro.gameObject);
		Assert.False(gm.invencivel);
		Transform barreira = GameObject.Find("Barreira(Clone)").transform;
		Assert.InRange(barreira.position.y - Nave.position.y, 8, 9);

		Input.axes["Horizontal"] = 1;
		float x = barreira.position.x;
		EngineLoop.Wait(1);
		// With the ship moving right, the barrier moves 9 to 11 units in a second, and it is gone
		// 9 s later.
		Assert.InRange(barreira.position.x - x, 9, 11);
		EngineLoop.Wait(9);
		Assert.False(barreira.gameObject);
	}

	[Fact]
	public void TremeVivePelaMusica3()
	{
		GameManager gm = Universo(6, SoANave);
		gm.estrelas = 20;
		EngineLoop.Wait(0.3f);
		// The shake copy exists 0.3 s after reaching 20 stars and is gone a second later.
		Assert.Equal(1, Quantos("Treme Tela(Clone)"));
		EngineLoop.Wait(1);
		Assert.Equal(0, Quantos("Treme Tela(Clone)"));
	}

	[Fact]
	public void DiscoVoadorLevaANaveESobe()
	{
		GameManager gm = Universo(6, SoANave);
		// At 91 stars one frame brings the saucer. 2.5 s later it sits on the ship, within 0.1
		// squared distance, and its sound has played.
		gm.estrelas = 91;
		EngineLoop.Frame();
		Transform disco = GameObject.Find("Disco Voador(Clone)").transform;
		EngineLoop.Wait(2.5f);
		Assert.Contains("Sound: disco voador", Saida);
		Assert.InRange((disco.position - Nave.position).sqrMagnitude, 0, 0.1f);

		Input.axes["Horizontal"] = 1;
		EngineLoop.Wait(2);
		// The saucer follows the ship as it moves. 8 s later it has risen more than 10 units above
		// the ship, and it is gone after one more second.
		Assert.True(Nave.position.x > 15);
		Assert.InRange((disco.position - Nave.position).sqrMagnitude, 0, 0.1f);
		Input.axes["Horizontal"] = 0;
		EngineLoop.Wait(8);
		Assert.True(disco.position.y > Nave.position.y + 10);
		EngineLoop.Wait(1);
		Assert.False(disco.gameObject);
	}

	[Fact]
	public void InvencivelAos51EstrelasPor10Segundos()
	{
		GameManager gm = Universo(6, SoANave);
		// At 51 stars the ship turns invincible, with the music at pitch 2. By 10.1 s
		// invincibility has ended and the pitch is back to 1.
		gm.estrelas = 51;
		EngineLoop.Wait(1);
		AudioSource musica = Nave.GetComponent<AudioSource>();
		Assert.True(gm.invencivel && musica.pitch == 2);
		Assert.Contains("Animator personagem_costas: Transicao Invencivel", Saida);
		Assert.Contains("Animator personagem_costas: Invencivel", Saida);
		EngineLoop.Wait(9.1f);
		Assert.False(gm.invencivel);
		Assert.Equal(1, musica.pitch);
	}

	[Fact]
	public void DiscoVoadorCalaAMusicaPor2Segundos()
	{
		GameManager gm = Universo(6, SoANave);
		// At 95 stars the music is silenced, at pitch 0, by 1 s and is back at pitch 2 by 2.5 s.
		gm.estrelas = 95;
		EngineLoop.Wait(1);
		AudioSource musica = Nave.GetComponent<AudioSource>();
		Assert.Equal(0, musica.pitch);
		EngineLoop.Wait(1.5f);
		Assert.Equal(2, musica.pitch);
	}

	[Fact]
	public void AtmosferaPuxaANaveESoltaDepoisDe3Segundos()
	{
		Universo(0, SoANave);
		// Jupiter sits at 8.5. The ship's radius 1 plus the trigger's 8 makes 9, so the atmosphere
		// touches the ship, while the solid circle, 4 + 1 = 5, does not.
		Copia(Prefab<CriarPlanetas>(c => c.planeta4), new Vector3(8.5f, 0, 0));
		EngineLoop.Wait(1);
		Assert.True(Nave.position.x > 2);
		EngineLoop.Wait(2.5f);
		// After 3.5 s the pull has ended, so a ship moved to (4, 4) stays there for a second.
		Nave.position = new Vector3(4, 4, 0);
		EngineLoop.Wait(1);
		Assert.Equal(new Vector3(4, 4, 0), Nave.position);
	}

	[Fact]
	public void FimDeJogoGuardaOsPlacares()
	{
		// Game over saves the score, and the best score only when beaten. 5 over 3 replaces it,
		// while 2 under 9 leaves 9.
		GameManager gm = Universo(3, SoANave);
		gm.estrelas = 5;
		gm.vidas = 0;
		EngineLoop.Frame();
		Assert.Equal(5, PlayerPrefs.GetInt("Score Atual"));
		Assert.Equal(5, PlayerPrefs.GetInt("High Score"));
		Assert.Contains("Scene: Menu Principal", Saida);

		gm = Universo(9, SoANave);
		gm.estrelas = 2;
		gm.vidas = 0;
		EngineLoop.Frame();
		Assert.Equal(2, PlayerPrefs.GetInt("Score Atual"));
		Assert.Equal(9, PlayerPrefs.GetInt("High Score"));
	}

	[Fact]
	public void PausaParaOTempoContinuaESai()
	{
		Universo(0, "Criar Planetas");
		EngineLoop.Wait(12.8f);
		Assert.False(Desenhou("pause"));
		// The pause button is first drawn between 12.8 and 13.2 s.
		EngineLoop.Wait(0.4f);
		Tocar("pause");
		EngineLoop.Wait(0.1f);
		Transform meteoro = GameObject.Find("Meteoro(Clone)").transform;
		Vector3 parado = meteoro.position;
		int estrelas = Quantos("Estrela(Clone)");
		EngineLoop.Wait(3);
		// While paused, 3 s move no meteor and spawn no star.
		Assert.Equal(parado, meteoro.position);
		Assert.Equal(estrelas, Quantos("Estrela(Clone)"));

		Tocar("continuar");
		EngineLoop.Wait(0.1f);
		Assert.NotEqual(parado, meteoro.position);

		Tocar("pause");
		EngineLoop.Wait(0.1f);
		Rect continuar = GUI.drawn.First(d => d.content == "continuar").rect;
		// A touch just below the continuar button quits the game, which places sair there.
		GUI.touch = new Vector2 { x = continuar.x + 1, y = continuar.y + continuar.height + 1 };
		EngineLoop.Frame();
		Assert.True(EngineLoop.quit);
	}

	/// <summary>
	/// Touches one pixel inside the top-left corner of a button drawn in the last frame. GUI.Button
	/// tests the touch during the next frame's OnGUI.
	/// </summary>
	static void Tocar(string botao)
	{
		Rect rect = GUI.drawn.First(d => d.content == botao).rect;
		GUI.touch = new Vector2 { x = rect.x + 1, y = rect.y + 1 };
	}

	[Fact]
	public void TutorialFicaSoParaJogadorNovo()
	{
		Universo(0, SoANave);
		EngineLoop.Wait(12.9f);
		// A new player's tutorial object lasts until about 13 s. With a best score of 5, it is
		// already gone after the first frame.
		Assert.Equal(1, Quantos("Tutorial"));
		EngineLoop.Wait(0.2f);
		Assert.Equal(0, Quantos("Tutorial"));

		Universo(5, SoANave);
		Assert.Equal(0, Quantos("Tutorial"));
	}
}
