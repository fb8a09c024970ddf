/*
 * Star pickup: when it touches the player or a flying saucer, it plays its clip, adds one to the
 * player's GameManager star count, makes the player blink unless invincible, and destroys itself.
 * Touching a meteor, asteroid, another star, a planet or a moon only destroys it, and other layers
 * are ignored.
 */
using UnityEngine;

public class Estrela : MonoBehaviour {

    public GameObject player;
    GameManager controller;
    public AudioClip clip;

    void OnCollisionEnter2D(Collision2D collision)
    {
        string LayerName = LayerMask.LayerToName(collision.gameObject.layer);
        if (LayerName == "personagem" || LayerName == "disco voador")
        {
            // The count always goes to the player found in Start, even when the saucer made the
            // contact.
            GameManager controller = player.GetComponent<GameManager>();

            AudioSource.PlayClipAtPoint(clip, transform.position);
            controller.estrelas++;
            if (controller.invencivel == false)
            {
                controller.Piscar();
            }

            Destroy(gameObject);
            Debug.Log("estrela colidiu personagem");
        }

        else if (LayerName == "meteoro")
        {
            Destroy(gameObject);
        }

        else if (LayerName == "asteroides")
        {
            Destroy(gameObject);
        }

        else if (LayerName == "estrela")
        {
            Destroy(gameObject);
        }

        else if (LayerName == "planeta")
        {
            Destroy(gameObject);
        }

        else if (LayerName == "lua")
        {
            Destroy(gameObject);
        }
    }



	// Use this for initialization
	void Start () {
        player = GameObject.Find("personagem_costas");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
