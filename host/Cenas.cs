// The scenes, built in code with the values the Unity inspector would hold. Art and sounds are
// blank placeholders named after what they show. The order of building is the order of Update.
using UnityEngine;

/// <summary>
/// Builders here only create objects and set fields; nothing runs until EngineLoop.Frame calls
/// Start and then Update on the scripts they added.
/// </summary>
public static class Cenas
{
	/// <summary>
	/// Writes by key, so a second call replaces the builders instead of failing, and the tests call
	/// it once per test. It must run before LoadScene, which looks the name up in the dictionary
	/// and throws if it is missing.
	/// </summary>
	public static void Registrar()
	{
		Cena("Mensagem", () => Objeto("Mensagem").AddComponent<MensagemAcelerometro>());
		Cena("Galtarex", () => Objeto("Galtarex").AddComponent<GaltaRex>());
		Cena("Menu Principal", MenuPrincipal);
		Cena("Universo", Universo);
		Cena("Loading", () => Objeto("Loading").AddComponent<Loading>());
	}

	static void Cena(string nome, System.Action construir)
	{
		// Wraps every builder so that the GAv3 object with GoogleAnalytics is created before the
		// scene's own objects. That puts its script first in each frame's Start and Update passes.
		EngineLoop.scenes[nome] = () =>
		{
			Objeto("GAv3").AddComponent<GoogleAnalytics>();
			construir();
		};
	}

	static void MenuPrincipal()
	{
		MenuPrincipal menu = Objeto("Menu Principal").AddComponent<MenuPrincipal>();
		menu.fonteGrande = new GUIStyle();
		menu.estrela = new Texture2D { name = "estrela" };
		// A radius of 2 gives each button a Collider2D. The host's click command reaches the
		// button by its name, so Jogar and Sair must stay unique in the scene.
		Objeto("Jogar", "Default", 2).AddComponent<Botao>().clip = Som("clique");
		Objeto("Sair", "Default", 2).AddComponent<BotaoSair>().clip = Som("clique");
	}

	static void Universo()
	{
		// CriarTreme reads the music that Passaro set the frame before, so it updates before GameManager.
		CriarTreme criarTreme = Objeto("Criar Treme").AddComponent<CriarTreme>();
		// Radius 0 makes no collider, so the shake prefab and its copies take part in no contact.
		criarTreme.treme = Prefab("Treme Tela", "Default", 0);
		criarTreme.treme.AddComponent<TremeTela>();

		// Built at the origin with a radius 1 collider. The three spawners that Filho adds below
		// are parented to it and follow it.
		GameObject nave = Objeto("personagem_costas", "personagem", 1);
		GameManager gm = nave.AddComponent<GameManager>();
		gm.vida = new Texture2D { name = "coracao" };
		gm.estrela = new Texture2D { name = "estrela" };
		gm.fonteGrande = new GUIStyle();
		nave.AddComponent<Animator>();
		nave.AddComponent<AudioSource>();

		// A live object with nothing but its Transform, separate from the Barreira prefab built
		// further down. With radius 0 it has no collider.
		Objeto("Barreira");
		// TutorialFicaSoParaJogadorNovo finds this object still present at 12.9 s and gone by 13.1
		// s for a new player.
		Objeto("Tutorial").AddComponent<Tutorial>().tempoEscolhido = 13;

		BotaoPause pausa = Objeto("Botao Pause").AddComponent<BotaoPause>();
		pausa.ImagemPause = new Texture2D { name = "pause" };
		pausa.ImagemContinuar = new Texture2D { name = "continuar" };
		pausa.ImagemSair = new Texture2D { name = "sair" };
		pausa.customStyle = new GUIStyle();

		GameObject estrela = Prefab("Estrela", "estrela", 0.5f);
		estrela.AddComponent<Estrela>().clip = Som("estrela");
		Objeto("Criar Estrela").AddComponent<CriarEstrela>().estrela = estrela;

		GameObject asteroide = Prefab("Asteroide", "asteroides", 1);
		asteroide.AddComponent<Asteroide>().clip = Som("explosao");
		asteroide.AddComponent<Animator>();
		CriarPlanetas planetas = Objeto("Criar Planetas").AddComponent<CriarPlanetas>();
		planetas.asteroid = asteroide;
		planetas.planeta1 = Planeta("Terra", "planeta", 3, true);
		planetas.planeta2 = Planeta("Marte", "planeta", 2.5f, false);
		planetas.planeta3 = Planeta("Lua", "lua", 1.5f, false);
		planetas.planeta4 = Planeta("Jupiter", "planeta", 4, true);
		planetas.planeta5 = Planeta("Saturno", "planeta", 3.5f, true);
		planetas.planeta6 = Planeta("Netuno", "planeta", 3, false);
		planetas.planeta7 = Planeta("Europa", "lua", 1.5f, false);
		planetas.planeta8 = Planeta("Venus", "planeta", 2.5f, true);

		GameObject meteoro = Prefab("Meteoro", "meteoro", 0.75f);
		meteoro.AddComponent<Meteoro>().clip = Som("explosao");
		meteoro.AddComponent<Animator>();
		meteoro.AddComponent<Rigidbody2D>();
		// Placed at the ship's position plus (15, 15). With the ship at the origin, the spawner
		// sits at (15, 15) and keeps that offset as the ship moves.
		Filho(nave, "Criar Meteoros", 15, 15).AddComponent<CriarMeteoros>().meteoro = meteoro;

		GameObject vida = Prefab("Vida", "Default", 0.75f);
		vida.AddComponent<Vida>().clip = Som("vida");
		Objeto("Criar Vidas").AddComponent<CriarVidas>().vida = vida;

		GameObject barreira = Prefab("Barreira", "barreira", 3);
		barreira.AddComponent<Barreira>();
		GameObject passaro = Prefab("Passaro", "passaro", 1);
		passaro.AddComponent<Passaro>().criaBarreira = barreira;
		Filho(nave, "Criar Passaro", 0, -10).AddComponent<CriarPassaro>().passaro = passaro;

		GameObject disco = Prefab("Disco Voador", "disco voador", 1.5f);
		disco.AddComponent<DiscoVoador>().clip = Som("disco voador");
		Filho(nave, "Criar Disco Voador", -20, 0).AddComponent<CriarDiscoVoador>().discoVoador = disco;
	}

	/// <summary>
	/// Layer names come from LayerMask, and a name it lacks gives layer -1. Only a positive radius
	/// adds a circle collider; the default 0 leaves the object without one.
	/// </summary>
	static GameObject Objeto(string nome, string layer = "Default", float raio = 0)
	{
		GameObject objeto = new GameObject(nome) { layer = LayerMask.NameToLayer(layer) };
		if (raio > 0) objeto.AddComponent<Collider2D>().radius = raio;
		return objeto;
	}

	// A prefab is an asset, not a live object: only its copies run.
	static GameObject Prefab(string nome, string layer, float raio)
	{
		GameObject prefab = Objeto(nome, layer, raio);
		// The GameObject constructor has already added the prefab to EngineLoop.objects. Taking it
		// out keeps it from Start, Update and the contact test, while each Instantiate copy is
		// built as a new GameObject and so joins the list.
		EngineLoop.objects.Remove(prefab);
		return prefab;
	}

	static GameObject Filho(GameObject pai, string nome, float x, float y)
	{
		GameObject filho = Objeto(nome);
		filho.transform.parent = pai.transform;
		// Must follow the parent assignment, because the position setter stores the offset from
		// the parent, here (x, y). Set before it, the value would be stored as an absolute
		// position, and the parent's position would later be added on top.
		filho.transform.position = pai.transform.position + new Vector3(x, y, 0);
		return filho;
	}

	// A planet's atmosphere is a trigger twice as wide as the planet.
	static GameObject Planeta(string nome, string layer, float raio, bool atmosfera)
	{
		GameObject planeta = Prefab(nome, layer, raio);
		planeta.AddComponent<Planeta>();
		if (atmosfera)
		{
			planeta.AddComponent<Atmosfera>();
			Collider2D ar = planeta.AddComponent<Collider2D>();
			// Jupiter, radius 4, gets a solid circle of 4 and a trigger of 8. The contact test
			// skips pairs on the same object, so the two never touch each other.
			ar.radius = raio * 2;
			ar.isTrigger = true;
		}
		return planeta;
	}

	/// <summary>
	/// A clip carries only its name, which the stub engine prints when the clip is played.
	/// </summary>
	static AudioClip Som(string nome) { return new AudioClip { name = nome }; }
}
