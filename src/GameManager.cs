/*
 * Player-side controller for lives, star score, invincibility, music pitch and the on-screen HUD.
 * Estrela raises estrelas and calls Piscar, DiscoVoador writes musicaEscolhida, and asteroid
 * collisions here lower vidas. Each frame Update ends the run when lives reach zero, wraps the
 * player around the play area and moves it from keyboard and tilt input. It then picks a phase
 * from the star count, which sets invincibility, animation and the AudioSource pitch. OnGUI draws
 * lives and stars once the 13-second tutorial time has passed, with sizes picked from the screen
 * width.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {

    //controlador de UI e de estrelas

    public int vidas = 3;
    /// <summary>
    /// Stars collected; also the score saved at game over and the number that selects the
    /// invincibility and saucer phases in Update.
    /// </summary>
    public int estrelas;
    private string estrelasHUD = string.Empty;
    public Texture2D vida;
    public Texture2D estrela;
    protected Animator Anim;
    /// <summary>
    /// 1 is the normal phase with pitch 1, 2 gives pitch 2, and 3 gives pitch 0 and no player
    /// control; the starting 4 matches no pitch and is replaced on the first Update.
    /// </summary>
    public int musicaEscolhida = 4;
    /// <summary>
    /// Set when the first invincibility window plays its opening transition. Nothing in this class
    /// clears it, so later windows skip that transition and keep the previous frame's music choice.
    /// </summary>
    public bool tocou;
    public string PublisherId = string.Empty;
    /// <summary>
    /// Seconds spent in the current invincibility window; only the saucer phase resets it to 0.
    /// </summary>
    public float tempoInvencivel;
    public bool invencivel;
    public int highScore;
    public int scoreAtual;

    public bool colisaoEsquerda;
    public bool colisaoDireita;
    public bool colisaoCima;
    public bool colisaoBaixo;
    public GUIStyle fonteGrande;
    /// <summary>
    /// Seconds spent in the current saucer phase; the invincibility phase resets it to 0.
    /// </summary>
    public float tempoDisco;
    private GUIText fonte;
    /// <summary>
    /// Life icon size in pixels for the fallback HUD band, set in Start to a tenth of the screen
    /// width.
    /// </summary>
    public float tamanhoVidaScale;
    public int tamanhoEstrelaScale;

    /// <summary>
    /// Seconds of play counted while controls are enabled; above 13 the HUD shows and normal
    /// control starts.
    /// </summary>
    public float tempoTutorial;
    /// <summary>
    /// Tilt speed base, multiplied by 2 while invincible and by 1.5 otherwise.
    /// </summary>
    public float acelspeed = 18;

    void OnCollisionEnter2D(Collision2D collision)
    {
        string LayerName = LayerMask.LayerToName(collision.gameObject.layer);
        // Only asteroid hits cost a life, and none while invincible; the count can reach zero or
        // below, which Update treats as game over.
        if (LayerName == "asteroides" && invencivel == false)
        {
            vidas -= 1;
        }
    }


    void OnGUI()
    {
        // The HUD stays hidden while the tutorial time is 13 seconds or less.
        if (tempoTutorial > 13)
        {
            //estrelas e vidas
            if (Screen.width < 500)
            {
                // Widths under 500 pixels use 40 point text and 50 pixel life icons spaced 30
                // pixels apart.
                fonteGrande.fontSize = 40;

                // One icon is drawn per life, up to six; lives beyond six add no more icons.
                if (vidas > 0)
                {
                    GUI.Label(new Rect(20, 10, 50, 50), vida);
                }
                if (vidas > 1)
                {
                    GUI.Label(new Rect(50, 10, 50, 50), vida);
                }
                if (vidas > 2)
                {
                    GUI.Label(new Rect(80, 10, 50, 50), vida);
                }
                if (vidas > 3)
                {
                    GUI.Label(new Rect(110, 10, 50, 50), vida);
                }
                if (vidas > 4)
                {
                    GUI.Label(new Rect(140, 10, 50, 50), vida);
                }
                if (vidas > 5)
                {
                    GUI.Label(new Rect(170, 10, 50, 50), vida);
                }

                //aumentando o numero de estrelas
                estrelasHUD = estrelas.ToString();

                // cor do font e posicao
                GUI.contentColor = Color.white;
                // Each extra digit moves the count and the star icon 40 pixels further left. For
                // example, width 400 with 42 stars puts the number at x 260 and the icon at x 305.
                if (estrelas < 10)
                {
                    GUI.Label(new Rect(Screen.width - 100, 26, 100, 100), estrelasHUD, fonteGrande);
                    GUI.Label(new Rect(Screen.width - 65, 10, 50, 50), estrela);
                }
                if (estrelas >= 10 && estrelas < 100)
                {
                    GUI.Label(new Rect(Screen.width - 140, 26, 100, 100), estrelasHUD, fonteGrande);
                    GUI.Label(new Rect(Screen.width - 95, 10, 50, 50), estrela);
                }
                if (estrelas >= 100)
                {

                    GUI.Label(new Rect(Screen.width - 180, 26, 100, 100), estrelasHUD, fonteGrande);
                    GUI.Label(new Rect(Screen.width - 135, 10, 50, 50), estrela);
                }
            }

            else if (Screen.width > 1000 && Screen.width < 1100)
            {
                // Widths from 1001 to 1099 use 80 point text and 90 pixel life icons.
                fonteGrande.fontSize = 80;

                if (vidas > 0)
                {
                    GUI.Label(new Rect(20, 10, 90, 90), vida);
                }
                if (vidas > 1)
                {
                    GUI.Label(new Rect(50, 10, 90, 90), vida);
                }
                if (vidas > 2)
                {
                    GUI.Label(new Rect(80, 10, 90, 90), vida);
                }
                if (vidas > 3)
                {
                    GUI.Label(new Rect(110, 10, 90, 90), vida);
                }
                if (vidas > 4)
                {
                    GUI.Label(new Rect(140, 10, 90, 90), vida);
                }
                if (vidas > 5)
                {
                    GUI.Label(new Rect(170, 10, 90, 90), vida);
                }

                //aumentando o numero de estrelas
                estrelasHUD = estrelas.ToString();

                // cor do font e posicao
                GUI.contentColor = Color.white;
                if (estrelas < 10)
                {
                    GUI.Label(new Rect(Screen.width - 100, 26, 100, 100), estrelasHUD, fonteGrande);
                    GUI.Label(new Rect(Screen.width - 185, 10, 75, 75), estrela);
                }
                if (estrelas >= 10 && estrelas < 100)
                {
                    GUI.Label(new Rect(Screen.width - 140, 26, 100, 100), estrelasHUD, fonteGrande);
                    GUI.Label(new Rect(Screen.width - 205, 10, 75, 75), estrela);
                }
                if (estrelas >= 100)
                {

                    GUI.Label(new Rect(Screen.width - 180, 26, 100, 100), estrelasHUD, fonteGrande);
                    GUI.Label(new Rect(Screen.width - 255, 10, 75, 75), estrela);
                }
            }

            else if (Screen.width > 1100 && Screen.width < 1500)
            {
                // Widths from 1101 to 1499 use 100 point text and 110 pixel life icons.
                fonteGrande.fontSize = 100;

                if (vidas > 0)
                {
                    GUI.Label(new Rect(20, 10, 110, 110), vida);
                }
                if (vidas > 1)
                {
                    GUI.Label(new Rect(50, 10, 110, 110), vida);
                }
                if (vidas > 2)
                {
                    GUI.Label(new Rect(80, 10, 110, 110), vida);
                }
                if (vidas > 3)
                {
                    GUI.Label(new Rect(110, 10, 110, 110), vida);
                }
                if (vidas > 4)
                {
                    GUI.Label(new Rect(140, 10, 110, 110), vida);
                }
                if (vidas > 5)
                {
                    GUI.Label(new Rect(170, 10, 110, 110), vida);
                }

                //aumentando o numero de estrelas
                estrelasHUD = estrelas.ToString();

                // cor do font e posicao
                GUI.contentColor = Color.white;
                if (estrelas < 10)
                {
                    GUI.Label(new Rect(Screen.width - 120, 26, 100, 100), estrelasHUD, fonteGrande);
                    GUI.Label(new Rect(Screen.width - 225, 10, 95, 95), estrela);
                }
                if (estrelas >= 10 && estrelas < 100)
                {
                    GUI.Label(new Rect(Screen.width - 160, 26, 100, 100), estrelasHUD, fonteGrande);
                    GUI.Label(new Rect(Screen.width - 245, 10, 95, 95), estrela);
                }
                if (estrelas >= 100)
                {

                    GUI.Label(new Rect(Screen.width - 200, 26, 100, 100), estrelasHUD, fonteGrande);
                    GUI.Label(new Rect(Screen.width - 295, 10, 95, 95), estrela);
                }
            }

            else if (Screen.width > 1500)
            {
                // Widths above 1500 use 120 point text and 130 pixel life icons spaced 40 apart.
                fonteGrande.fontSize = 120;

                if (vidas > 0)
                {
                    GUI.Label(new Rect(20, 10, 130, 130), vida);
                }
                if (vidas > 1)
                {
                    GUI.Label(new Rect(60, 10, 130, 130), vida);
                }
                if (vidas > 2)
                {
                    GUI.Label(new Rect(100, 10, 130, 130), vida);
                }
                if (vidas > 3)
                {
                    GUI.Label(new Rect(140, 10, 130, 130), vida);
                }
                if (vidas > 4)
                {
                    GUI.Label(new Rect(180, 10, 130, 130), vida);
                }
                if (vidas > 5)
                {
                    GUI.Label(new Rect(220, 10, 130, 130), vida);
                }

                //aumentando o numero de estrelas
                estrelasHUD = estrelas.ToString();

                // cor do font e posicao
                GUI.contentColor = Color.white;
                if (estrelas < 10)
                {
                    GUI.Label(new Rect(Screen.width - 140, 30, 100, 100), estrelasHUD, fonteGrande);
                    GUI.Label(new Rect(Screen.width - 265, 10, 110, 110), estrela);
                }
                if (estrelas >= 10 && estrelas < 100)
                {
                    GUI.Label(new Rect(Screen.width - 180, 30, 100, 100), estrelasHUD, fonteGrande);
                    GUI.Label(new Rect(Screen.width - 285, 10, 110, 110), estrela);
                }
                if (estrelas >= 100)
                {

                    GUI.Label(new Rect(Screen.width - 220, 30, 100, 100), estrelasHUD, fonteGrande);
                    GUI.Label(new Rect(Screen.width - 335, 10, 110, 110), estrela);
                }
            }

            else
            {

                // The fallback band covers widths 500 to 1000 and exactly 1100 or 1500. It keeps
                // the font size set in Start and sizes life icons by tamanhoVidaScale.
                if (vidas > 0)
                {
                    GUI.Label(new Rect(20, 10, tamanhoVidaScale, tamanhoVidaScale), vida);
                }
                if (vidas > 1)
                {
                    GUI.Label(new Rect(50, 10, tamanhoVidaScale, tamanhoVidaScale), vida);
                }
                if (vidas > 2)
                {
                    GUI.Label(new Rect(80, 10, tamanhoVidaScale, tamanhoVidaScale), vida);
                }
                if (vidas > 3)
                {
                    GUI.Label(new Rect(110, 10, tamanhoVidaScale, tamanhoVidaScale), vida);
                }
                if (vidas > 4)
                {
                    GUI.Label(new Rect(140, 10, tamanhoVidaScale, tamanhoVidaScale), vida);
                }
                if (vidas > 5)
                {
                    GUI.Label(new Rect(170, 10, tamanhoVidaScale, tamanhoVidaScale), vida);
                }

                //aumentando o numero de estrelas
                estrelasHUD = estrelas.ToString();

                // cor do font e posicao
                GUI.contentColor = Color.white;
                if (estrelas < 10)
                {
                    GUI.Label(new Rect(Screen.width - 60, 36, 100, 100), estrelasHUD, fonteGrande);
                    GUI.Label(new Rect(Screen.width - 150, 10, 80, 80), estrela);
                }
                if (estrelas >= 10 && estrelas < 100)
                {
                    GUI.Label(new Rect(Screen.width - 100, 36, 100, 100), estrelasHUD, fonteGrande);
                    GUI.Label(new Rect(Screen.width - 180, 10, 80, 80), estrela);
                }
                if (estrelas >= 100)
                {

                    GUI.Label(new Rect(Screen.width - 140, 36, 100, 100), estrelasHUD, fonteGrande);
                    GUI.Label(new Rect(Screen.width - 220, 10, 80, 80), estrela);
                }
            }
        }
    }

    // Use this for initialization
    void Start()
    {
        // Update's phase animations, Piscar and Hit all play through this Animator.
        Anim = GetComponent<Animator>();
        // A missing key reads as 0, so a player with no saved score gets the full tutorial time.
        highScore = PlayerPrefs.GetInt("High Score");
        Debug.Log("High Score is " + highScore);
        // Integer division truncates first: a 750 pixel screen gives 7 * 10 = 70 for lives and 7 *
        // 8 = 56 for stars, so the font size becomes 46.
        tamanhoVidaScale = Screen.width / 100 * 10;
        tamanhoEstrelaScale = Screen.width / 100 * 8;
        Debug.Log(tamanhoEstrelaScale);
        fonteGrande.fontSize = tamanhoEstrelaScale - 10;

        //keep screen on
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        if (GoogleAnalytics.instance)
        {
            GoogleAnalytics.instance.LogScreen("Universo");
        }

        // Players with a saved best above 5 skip the tutorial wait. OnGUI needs more than 13, so
        // the HUD appears after the first Update adds frame time.
        if (highScore > 5)
        {
            tempoTutorial = 13;
        }

    }

    // Update is called once per frame
    void Update()
    {

        //fim de jogo
        if (vidas <= 0)
        {
            // Game over saves the current stars as the latest score and, if higher, as the new
            // best, then loads the menu; the rest of this Update still runs in the same frame.
            scoreAtual = estrelas;
            PlayerPrefs.SetInt("Score Atual", scoreAtual);
            if (estrelas > highScore)
            {
                highScore = estrelas;
                PlayerPrefs.SetInt("High Score", highScore);
                Debug.Log("High Score is " + highScore);
            }
            Application.LoadLevel("Menu Principal");
        }

        //do inferior para o superior
        if (gameObject.transform.position.y < -64.4f)
        {
            // Vertical wrap: y -65 moves to 74.4, just inside the upper limit of 75, so it does
            // not bounce back next frame; likewise 75.1 lands at -64.3.
            gameObject.transform.Translate(0, 139.4f, 0);
        }
        // do superior para o inferior
        else if (gameObject.transform.position.y > 75.0f)
        {
            gameObject.transform.Translate(0, -139.4f, 0);
        }

        // do esquerdo para o direito
        if (gameObject.transform.position.x < -62)
        {
            // Horizontal wrap by 141: x -62.5 becomes 78.5, below 80, and x 80.5 becomes -60.5,
            // above -62.
            gameObject.transform.Translate(141, 0, 0);
        }
        // do direito para o esquerdo
        else if (gameObject.transform.position.x > 80)
        {
            gameObject.transform.Translate(-141, 0, 0);
        }

        //controles
        if (musicaEscolhida != 3)
        {
            //invencivel
            if (invencivel == true)
            {
                // Control is skipped while the music choice is 3, which holds during the first 2
                // seconds of a saucer phase as set by the previous frame. Invincible movement is
                // 15 units per second from keys, with tilt at twice acelspeed.
                gameObject.transform.Translate(Input.GetAxis("Horizontal") * 15 * Time.deltaTime, 0, 0);
                gameObject.transform.Translate(0, Input.GetAxis("Vertical") * 15 * Time.deltaTime, 0);

                Vector3 v = transform.position;
                v.x = Mathf.Clamp(transform.position.x, transform.position.x - 13.5f, transform.position.x + 13.5f);
                v.y = Mathf.Clamp(transform.position.y, transform.position.y - 7.9f, transform.position.y + 7.9f);
                transform.position = v;

                Vector3 movement = Vector3.zero;
                movement.x = Input.acceleration.x;
                movement.y = Input.acceleration.y;

                if (movement.sqrMagnitude > 1)
                    movement.Normalize();

                movement *= Time.deltaTime;
                transform.Translate(movement * acelspeed * 2);
            }

            // The tutorial clock advances only while control is allowed, so saucer freezes do not
            // count toward it.
            tempoTutorial += Time.deltaTime;

            // controle depois de 13 segundos
            if (invencivel == false && tempoTutorial > 13)
            {
                // Normal control after the tutorial: keys move 10 units per second and tilt moves
                // at 1.5 times acelspeed.
                gameObject.transform.Translate(Input.GetAxis("Horizontal") * 10 * Time.deltaTime, 0, 0);
                gameObject.transform.Translate(0, Input.GetAxis("Vertical") * 10 * Time.deltaTime, 0);

                Vector3 v = transform.position;
                v.x = Mathf.Clamp(transform.position.x, transform.position.x - 13.5f, transform.position.x + 13.5f);
                v.y = Mathf.Clamp(transform.position.y, transform.position.y - 7.9f, transform.position.y + 7.9f);
                transform.position = v;

                Vector3 movement = Vector3.zero;
                movement.x = Input.acceleration.x;
                movement.y = Input.acceleration.y;

                // Tilt vectors longer than 1 are scaled to unit length, so tilt speed has a
                // ceiling.
                if (movement.sqrMagnitude > 1)
                    movement.Normalize();

                movement *= Time.deltaTime;
                transform.Translate(movement * acelspeed * 1.5f);
            }
        }

        //Mudancas de musica
        //disco voador
        if ((estrelas > 90 && estrelas < 120) || (estrelas > 190 && estrelas < 220))
        {
            // Saucer phase at 91 to 119 or 191 to 219 stars: pitch 0 and no control for the first
            // 2 seconds, then pitch 2 for the rest of the phase.
            musicaEscolhida = 3;
            tempoDisco += Time.deltaTime;
            if (tempoDisco > 2)
            {
                musicaEscolhida = 2;
            }
            Debug.Log("MUSICA");
            // Resetting here lets the next star band start a fresh 10 second invincibility window.
            tempoInvencivel = 0;
        }

        else if ((estrelas > 50 && estrelas < 90 && tempoInvencivel < 10) || (estrelas > 150 && estrelas < 190 && tempoInvencivel < 10))
        {
            // Invincibility at 51 to 89 or 151 to 189 stars lasts until tempoInvencivel reaches 10
            // seconds; after that the final else runs even if the count stays in range. Counts of
            // exactly 50, 90, 120, 150 and 190 also fall to the final else.
            invencivel = true;
            tempoDisco = 0;
            tempoInvencivel += Time.deltaTime;
            // The first frame of the very first window plays the transition. Then the Invencivel
            // loop runs until 8 seconds and the transition again until 10; at exactly 8 seconds
            // Padrao plays.
            if (tocou == false)
            {
                musicaEscolhida = 2;
                Anim.Play("Transicao Invencivel");
                tocou = true;
            }
            else if (tempoInvencivel < 8)
            {
                Anim.Play("Invencivel");
            }

            else if (tempoInvencivel > 8 && tempoInvencivel < 10)
            {
                Anim.Play("Transicao Invencivel");
            }

            else
            {
                Anim.Play("Padrao");
            }
        }

        else
        {
            // Outside both phases the player can be hit and the music plays at normal pitch.
            invencivel = false;
            musicaEscolhida = 1;
        }


        // Pitch follows the choice: 3 gives 0, 1 gives 1 and 2 gives 2.
        if (musicaEscolhida == 3)
        {
            GetComponent<AudioSource>().pitch = 0;
        }

        if (musicaEscolhida == 1)
        {
            GetComponent<AudioSource>().pitch = 1;
        }

        if (musicaEscolhida == 2)
        {
            GetComponent<AudioSource>().pitch = 2;
        }
    }

    public void Piscar()
    {
        // Estrela calls this on each star pickup while the player is not invincible.
        Anim.Play("Piscando");
    }

    public void Hit()
    {
        Anim.Play("Hit");
    }
}
