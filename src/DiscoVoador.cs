/*
 * Drives a flying saucer that starts near the player object found by name and flies toward it for
 * up to 3 seconds. From 2 to 12 seconds it sits on the player's position and takes the same
 * keyboard and tilt input. After 12 seconds it climbs away and is destroyed once it is more than
 * 50 units above the player. Every frame it also sets the player's GameManager music choice to 2.
 */
using UnityEngine;

public class DiscoVoador : MonoBehaviour {

    public GameObject player;
    public float tempoChegar;
    public AudioClip clip;
    public float acelspeed = 18;
    public int contador = 1;



    void OnCollisionEnter2D(Collision2D collision)
    {
        string LayerName = LayerMask.LayerToName(collision.gameObject.layer);
        // Touching any object on the "personagem" layer snaps the saucer onto the player's
        // position.
        if (LayerName == "personagem")
        {
            gameObject.transform.position = player.transform.position;
        }
    }

	// Use this for initialization
	void Start () {
        // Update and the collision handler read this object's transform, so it must exist under
        // exactly this name.
        player = GameObject.Find("personagem_costas");
	    AudioSource.PlayClipAtPoint(clip, transform.position);
        tempoChegar = 0.0f;
    }
	
	// Update is called once per frame
	void Update () {

        if (gameObject.transform.position.y > player.transform.position.y + 50)
        {
            Destroy(gameObject);
        }

        GameManager controller = player.GetComponent<GameManager>();

        tempoChegar += Time.deltaTime;
        // Written every frame while the saucer exists; GameManager's own Update also rewrites this
        // field every frame.
        controller.musicaEscolhida = 2;

        // Approach phase: each axis steps 15 units per second toward the player on its own, so the
        // path is diagonal until one axis lines up. Between 2 and 3 seconds this block and the
        // next both run, and the next block's snap wins.
        if (tempoChegar < 3)
        {
            if (gameObject.transform.position.x  < player.transform.position.x)
            {
                gameObject.transform.Translate(15 * Time.deltaTime, 0, 0);
            }
            if (gameObject.transform.position.x > player.transform.position.x)
            {
                gameObject.transform.Translate(-15 * Time.deltaTime, 0, 0);
            }
            if (gameObject.transform.position.y > player.transform.position.y)
            {
                gameObject.transform.Translate(0, -15 * Time.deltaTime, 0);
            }
            if (gameObject.transform.position.y < player.transform.position.y)
            {
                gameObject.transform.Translate(0, 15 * Time.deltaTime, 0);
            }
        }

        // From 2 to 12 seconds the saucer is placed on the player each frame and then offset by
        // input; at exactly 12 neither branch runs.
        if (tempoChegar > 2 && tempoChegar < 12)
        {
            gameObject.transform.position = player.transform.position;
            gameObject.transform.Translate(Input.GetAxis("Horizontal") * 10 * Time.deltaTime, 0, 0);
            gameObject.transform.Translate(0, Input.GetAxis("Vertical") * 10 * Time.deltaTime, 0);

            Vector3 v = transform.position;
            v.x = Mathf.Clamp(transform.position.x, transform.position.x - 13.5f, transform.position.x + 13.5f);
            v.y = Mathf.Clamp(transform.position.y, transform.position.y - 7.9f, transform.position.y + 7.9f);
            transform.position = v;

            Vector3 movement = Vector3.zero;
            movement.x = Input.acceleration.x;
            movement.y = Input.acceleration.y;

            // Tilt vectors longer than 1 are cut to unit length, which caps tilt speed at
            // acelspeed units per second.
            if (movement.sqrMagnitude > 1)
                movement.Normalize();

            movement *= Time.deltaTime;
            transform.Translate(movement * acelspeed);

        }

        else if (tempoChegar > 12)
        {
            // Rises 1 unit per frame, not scaled by frame time, until the height check at the top
            // of Update destroys it.
            gameObject.transform.Translate(0, 1, 0);
        }



	}
}
