/*
 * Player controller for a boss stage. Walking and jumping match the main controller, but shooting
 * fires on release of the left mouse button, health starts at 10 and only BossAttack triggers
 * hurt. When health drops to 1 or below, GameOver waits two seconds and loads the scene at build
 * index 6.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Video;

public class PlayerMovementBoss1 : MonoBehaviour
{
    private Transform Trans;
    public Rigidbody RB;
    public SpriteRenderer Sprites;
    private Animator Anim;

    public float VidaBarra;

    public PoolingBalasJogador PoolBalas;
    public Transform CanoArmaEsq;
    public Transform CanoArma;

    public AudioSource Audio;
    public AudioClip Tiramba;

    private float Movimento = 5f;
    public bool Parado;
    public float DistanciaChao;
    public bool PuloTrue;
    public float ForcaPulo;

    public bool Cutscene;
    private bool SemVida;
    public Animator CameraAnimator;

    public Camera cam;

    // Start is called before the first frame update
    void Start()
    {
        // With 10 health, one BossAttack hit (-100) takes it to -90 and ends the run.
        VidaBarra = 10f;

        Trans = GetComponent<Transform>();
        RB = GetComponent<Rigidbody>();
        Anim = GetComponent<Animator>();
        Sprites = GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
        if (VidaBarra >= 1)
        {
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
            Trans.transform.Translate(isMov, 0, 0);
        }



        if (JumpTest(false))
        {
            Anim.SetBool("Pulo", false);
        }
        if (Input.GetKeyDown(KeyCode.Space) && JumpTest(true) && VidaBarra >= 1)
        {
            RB.AddForce(new Vector3(0, ForcaPulo, 0), ForceMode.Impulse);
        }

        // Fires on the release of the left mouse button, not on the press.
        if (Input.GetMouseButtonUp(0) && VidaBarra >= 1)
        {
            Shoot();
        }
        else
        {
            Anim.SetBool("Tiro", false);
        }
        // SemVida keeps the coroutine to one start, so the scene loads once.
        if (VidaBarra <= 1f && !SemVida)
        {
            SemVida = true;
            Anim.SetBool("SemVida", true);
            StartCoroutine("GameOver");
        }
    }

    public IEnumerator GameOver()
    {
        // Scaled time, and nothing in this class stops time, so the wait completes.
        yield return new WaitForSeconds(2f);
        CameraAnimator.SetBool("Transicao", false);
        // Loads by build index, so reordering the build's scene list changes which scene opens.
        SceneManager.LoadScene(6);
    }

    public void Shoot()
    {
        ControladorTirosJogador bala = PoolBalas.PegarTiros();
        if (bala == null)
            return;

        if (Sprites.flipX)
        {
            Anim.SetBool("Tiro", true);
            // Both branches call MoverBala, which pushes right and reads W/S for vertical aim, so
            // only the start point depends on facing.
            bala.MoverBala(CanoArma.position);

            Audio.PlayOneShot(Tiramba, 0.02f);
        }
        else if (!Sprites.flipX)
        {
            Anim.SetBool("Tiro", true);
            bala.MoverBala(CanoArmaEsq.position);

            Audio.PlayOneShot(Tiramba, 0.02f);
        }
    }
    public bool JumpTest(bool b)
    {
        Anim.SetBool("Pulo", true);
        // Grounded when a 0.5-unit downward ray from the pivot hits any collider.
        return Physics.Raycast(Trans.position, -Vector3.up, 0.5f);
    }

    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("BossAttack"))
        {
            Debug.Log("Fudeu");
            VidaBarra = VidaBarra - 100f;
        }
    }
}
