/*
 * Runs the main player. Each frame it reads input to walk, jump, shoot, show the map and spend
 * unlocked powers, and physics callbacks change VidaBarra from hits and pickups. Bullets come from
 * PoolBalas and leave from the muzzle on the side the sprite faces. Each power is gated on a
 * prompt object in DataPrompt being active, and that prompt is switched off when the power is
 * spent. Once health reaches 1 or below, a single GameOver coroutine plays the camera transition
 * and then shows the game-over card with time stopped.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Video;

public class PlayerMovement : MonoBehaviour
{
    private Transform Trans;
    public Rigidbody RB;
    public SpriteRenderer Sprites;
    private Animator Anim;

    /// <summary>
    /// Health starts at 100 in Start. LifeUpdate displays it, and Inventory and Pausa ignore their
    /// keys once it reaches 0.
    /// </summary>
    public float VidaBarra;
    public GameObject GameOverCard;
    public GameObject BarreiraStun;
    public CheckDiario DataPrompt;
    public bool Power;

    public Image Mapa;
    public Image[] Pings;
    public Color MapaVis = Color.white;
    public Color MapaInvis = Color.clear;

    public AudioSource Audio;
    public AudioClip Pular;
    public AudioClip Tiramba;
    public AudioClip Porrada;
    public AudioClip Morreu;
    public AudioClip StunerSom;
    public AudioClip CurarSom2;
    public AudioClip Curar;

    public ParticleSystem TiroDir;
    public ParticleSystem TiroEsq;
    public ParticleSystem Curinha;
    public ParticleSystem Stuner;
    public ParticleSystem RaioDir;
    public ParticleSystem RaioEsq;

    public PoolingBalasJogador PoolBalas;
    public Transform CanoArmaEsq;
    public Transform CanoArma;

    /// <summary>
    /// Power points from kills: +1 per InimigoMortoPontos and +3 per BrutoMortoPontos. Update
    /// clamps them at 0.
    /// </summary>
    public float PontosPoder;

    private float Movimento = 5f;
    public bool Parado;
    public float DistanciaChao;
    public bool PuloTrue;
    public float ForcaPulo;

    public bool Cutscene;
    private bool SemVida;
    public Animator CameraAnimator;

    private void Awake()
    {
        // Time scale persists across scene loads, so it is reset here in case an earlier scene
        // left it at 0.
        PontosPoder = 0f;
        Time.timeScale = 1f;
    }

    // Start is called before the first frame update
    void Start()
    {
        VidaBarra = 100f;

        Trans = GetComponent<Transform>();
        RB = GetComponent<Rigidbody>();
        Anim = GetComponent<Animator>();
        Sprites = GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
        if (PontosPoder < 0)
            PontosPoder = 0;
        // Cleared every frame so that TrigarPoder fires the Power trigger only in the frame a
        // power key sets it.
        Power = false;

        if (VidaBarra >= 1 && Cutscene == false)
        {
            // Per-frame step: full right input at 60 fps gives 1 × 5 × 0.0167 ≈ 0.083 units. Zero
            // input leaves flipX unchanged, so the player keeps facing the same way while
            // standing.
            float isMov = Input.GetAxis("Horizontal") * Movimento * Time.deltaTime;
            Anim.SetFloat("Andar", isMov);
            if (isMov == 0)
            {
                Anim.SetBool("Parado", true);
            }
            else
            Anim.SetBool("Parado", false);


            if (isMov < 0)
            {
                Sprites.flipX = true;
            }
            if (isMov > 0)
            {
                Sprites.flipX = false;
            }
            // Moves the transform directly instead of through the Rigidbody, so horizontal speed
            // comes from input alone.
            Trans.transform.Translate(isMov, 0, 0);
        }


    
        // JumpTest always sets Pulo to true, so this reset while grounded is what leaves Pulo true
        // only in the air.
        if (JumpTest(false) && Cutscene == false)
        {
            Anim.SetBool("Pulo", false);
        }
        // The ground check runs only when Space was pressed, because && stops at the first false
        // operand.
        if (Input.GetKeyDown(KeyCode.Space) && JumpTest(true) && VidaBarra >= 1)
        {
            Audio.PlayOneShot(Pular, 0.05f);
            // Impulse applies ForcaPulo at once as a change in momentum.
            RB.AddForce(new Vector3(0, ForcaPulo, 0), ForceMode.Impulse);
        }

        if (Input.GetKeyDown(KeyCode.K) && VidaBarra >= 1)
        {
            Shoot();
        }
        else
        {
            // Tiro stays true only for the frame of a K press.
            Anim.SetBool("Tiro", false);
        }
        if (Input.GetKeyDown(KeyCode.M) && VidaBarra >= 1)
        {
            Mapa.color = MapaVis;
            // Time freezes while M is held and returns to scale 1 on release.
            Time.timeScale = 0f;
            for (int i = 0; i < Pings.Length; i++)
            {
                Pings[i].color = MapaVis;
            }
        }
        else if (Input.GetKeyUp(KeyCode.M))
        {
            Mapa.color = MapaInvis;
            Time.timeScale = 1f;
            for (int i = 0; i < Pings.Length; i++)
            {
                Pings[i].color = MapaInvis;
            }
        }
        // At exactly 1 health this branch and the VidaBarra >= 1 checks both hold. SemVida keeps
        // the coroutine to one start.
        if (VidaBarra <= 1f && !SemVida)
        {
            SemVida = true;
            Anim.SetBool("SemVida", true);
            StartCoroutine("GameOver");
        }

        if (VidaBarra >= 1f)
        {
            // Each power needs its prompt active and turns the prompt off after use, so one unlock
            // gives one use.
            if (Input.GetKeyDown(KeyCode.Alpha1) && DataPrompt.PromptRegen.gameObject.activeInHierarchy)
            {
                Curinha.Play();
                Power = true;
                Audio.PlayOneShot(CurarSom2, 0.5f);
                TrigarPoder();
                VidaBarra = VidaBarra + 100;
                DataPrompt.PromptRegen.gameObject.SetActive(false);
            }

            if (Input.GetKeyDown(KeyCode.Alpha2) && DataPrompt.PromptDano.gameObject.activeInHierarchy)
            {
                Power = true;
                TrigarPoder();
                DataPrompt.PromptDano.gameObject.SetActive(false);


                // If every special bullet is in flight this is null and nothing fires, though the
                // prompt and the animation trigger are already spent.
                ControladorTirosJogadorEspDan balaEspecial = PoolBalas.PegarEspecial();
                if (balaEspecial != null && Sprites.flipX)
                    {
                    RaioEsq.Play();
                    balaEspecial.THUNDERESQ(CanoArmaEsq.position);
                    Audio.PlayOneShot(Tiramba, 0.06f);
                }
                else if (balaEspecial != null && !Sprites.flipX)
                    {
                    RaioDir.Play();
                    balaEspecial.THUNDERDIR(CanoArma.position);
                    Audio.PlayOneShot(Tiramba, 0.06f);
                }
            }

            if (Input.GetKeyDown(KeyCode.Alpha3) && DataPrompt.PromptStun.gameObject.activeInHierarchy)
            {
                Power = true;
                Stuner.Play();
                Audio.PlayOneShot(StunerSom, 0.5f);
                TrigarPoder();
                DataPrompt.PromptStun.gameObject.SetActive(false);
                BarreiraStun.gameObject.SetActive(true);
                StartCoroutine("DesligarBarreira");
            }
        }
    }

    public void TrigarPoder()
    {
        if (Power == true)
        {
            Anim.SetTrigger("Power");
        }
    }
    public void InimigoMortoPontos()
    {
        PontosPoder++;
    }
    public void BrutoMortoPontos()
    {
        PontosPoder = PontosPoder + 3;
    }

    /// <summary>
    /// The stun barrier stays up for one second of scaled time.
    /// </summary>
    public IEnumerator DesligarBarreira()
    {
        yield return new WaitForSeconds(1f);
        BarreiraStun.gameObject.SetActive(false);
    }

    public IEnumerator GameOver()
    {
        CameraAnimator.SetBool("Transicao", true);
        // WaitForSeconds uses scaled time, so time has to keep running during the wait. Time is
        // frozen only after the card shows.
        yield return new WaitForSeconds(1.5f);
        GameOverCard.gameObject.SetActive(true);
        Time.timeScale = 0f;
    }

    public void Shoot()
    {
        // Null when the next pooled bullet is still active, so rapid K presses can produce no
        // shot.
        ControladorTirosJogador bala = PoolBalas.PegarTiros();
        if (bala == null)
            return;

        if (Sprites.flipX)
        {
            Anim.SetBool("Tiro", true);
            bala.MoverBalaEsq(CanoArmaEsq.position);

            TiroEsq.Play();
            Audio.PlayOneShot(Tiramba, 0.06f);
        }
        else if (!Sprites.flipX)
        {
            Anim.SetBool("Tiro", true);
            bala.MoverBala(CanoArma.position);

            TiroDir.Play();
            Audio.PlayOneShot(Tiramba, 0.06f);
        }
    }
    public bool JumpTest(bool b)
    {
        Anim.SetBool("Pulo", true);
        // Grounded means a ray cast 0.5 units straight down from the pivot hits any collider.
        return Physics.Raycast(Trans.position, -Vector3.up, 0.5f);
    }

    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("EnemyAttack"))
        {
            Debug.Log("Auch");
            Audio.PlayOneShot(Porrada, 0.1f);
            // EnemyAttack costs 10 health through either a trigger or a collision, so ten hits
            // take full health (100) to 0.
            VidaBarra = VidaBarra - 10f;
        }
        if (other.gameObject.CompareTag("BossAttack"))
        {
            Debug.Log("IAAAAAAARGH");
            Audio.PlayOneShot(Porrada, 0.1f);
            // A BossAttack costs 100, enough to start GameOver from full health.
            VidaBarra = VidaBarra - 100f;
        }
    }
    public void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("EnemyAttack"))
        {
            Debug.Log("AUUUCH");
            Audio.PlayOneShot(Porrada, 0.1f);
            VidaBarra = VidaBarra - 10f;
        }

        if (collision.gameObject.CompareTag("Life"))
        {
            // The pickup is disabled so it cannot heal again.
            collision.gameObject.SetActive(false);
            Audio.PlayOneShot(Curar, 0.25f);
            VidaBarra = VidaBarra + 10f;
        }
    }
}
