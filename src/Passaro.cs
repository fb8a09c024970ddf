using UnityEngine;
/// <summary>
/// Object that makes the ship invincible while it rises, and leaves a barrier when it passes 8
/// units above the player.
/// </summary>
public class Passaro : MonoBehaviour 
{
	//cria um player
	public GameObject player;
	public GameObject barreira;
	public float tempoAparecer;
	public GameObject criaBarreira;
	void Start()
	{
		//pega o nome do objeto do jogo
		player = GameObject.Find("personagem_costas");
		barreira = GameObject.Find("Barreira");
		//posicao agent longe dos meteoros
		barreira.transform.Translate(1000, 7, 0);
	}
	// Update is called once per frame
	void Update () 
	{
		tempoAparecer += Time.deltaTime;
		//pega o componente do script
		GameManager gm = player.GetComponent<GameManager>();
		if(transform.position.y > player.transform.position.y + 8 )
		{
			Instantiate (criaBarreira, this.transform.position, this.transform.rotation);
			gm.invencivel = false;
			Destroy(gameObject);
			return;
		}
		// Choosing music 3 also keeps TremeTela alive, and it is set again on every frame.
		gm.musicaEscolhida = 3;
		gm.invencivel = true;
		//movimento da nave
		transform.Translate(0, 28 *Time.deltaTime, 0);
//-------------------------------------------------------------------------vibra quando aparece o passaro-----------------------
		Handheld.Vibrate();

		
	}
}
