/*
 * Tracks the boss's health, which drops by one on each collision with an object tagged Bullet.
 * When health reaches zero, Update marks the boss dead, sets the death animation and turns off the
 * patrol AI, the attack collider and the NavMeshAgent. It then starts a coroutine that runs the
 * camera transition and, two seconds later, loads the next scene in build order.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;

public class Boss_Vida : MonoBehaviour
{
    public bool Dead;
    public bool Decision;
    public int VidaInimigo = 30;
    public Transform PosicaoInicial;
    public Animator CameraAnimator;
    private IAPatrulhaControlador IA;
    public Animator Anim;
    public CapsuleCollider IAHitBox;
    public NavMeshAgent IACalculador;
    public BoxCollider IAtaque;

    private void Start()
    {
        // The AI controller is taken from this same GameObject; Update turns it off on death.
        this.IA = this.GetComponent<IAPatrulhaControlador>();
    }

    private void Update()
    {
        // Zero or below triggers death, once: bullets that still hit take health below 0.
        if (this.VidaInimigo > 0 || this.Dead)
            return;
        this.Dead = true;
        this.Anim.SetBool("Morto", true);
        this.IA.enabled = false;
        this.IAtaque.enabled = false;
        this.IACalculador.enabled = false;
        this.StartCoroutine("EndGame");
    }

    public IEnumerator EndGame()
    {
        this.CameraAnimator.SetBool("Transicao", true);
        yield return new WaitForSeconds(2f);
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }

    private void OnCollisionEnter(Collision collision)
    {
        if (!collision.gameObject.CompareTag("Bullet"))
            return;
        --this.VidaInimigo;
    }
}
