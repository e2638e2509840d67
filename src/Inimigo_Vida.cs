/*
 * Health and stun handling for the regular enemy. A Bullet costs one point and an object tagged
 * Super_Dano costs eight, and each plays a blood particle effect. The first hit that takes health
 * to zero or below spawns a life drop and gives the player enemy-kill points. Update keeps the AI,
 * attack collider and agent on while health is not negative and no stun is active. At zero or
 * below it turns them off, along with the hitbox, and sets the death animation. A Super_Stun
 * trigger pauses the AI for three seconds through the Stunado coroutine.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;

public class Inimigo_Vida : MonoBehaviour
{
    public bool Dead;
    public bool Decision;
    public int VidaInimigo = 4;
    public GameObject NovoClone;
    public Vector3 PosicaoInicial;
    public DropVida Collect;
    public ParticleSystem Sanguinho;
    public bool Stun;
    private IAPatrulhaControlador IA;
    public Animator Anim;
    public CapsuleCollider IAHitBox;
    public NavMeshAgent IACalculador;
    public BoxCollider IAtaque;
    public PlayerMovement Jogador;

    private void Start()
    {
        this.IA = this.GetComponent<IAPatrulhaControlador>();
    }

    private void Update()
    {
        // At exactly zero this block turns the components on, and the part below turns them off
        // again in the same frame, so the enemy stays down.
        if (this.VidaInimigo >= 0 && !this.Stun)
        {
            this.IA.enabled = true;
            this.IAtaque.enabled = true;
            this.IACalculador.enabled = true;
            this.Anim.SetBool("Estunado", false);
        }
        if (this.VidaInimigo > 0)
            return;
        this.IA.enabled = false;
        this.IAtaque.enabled = false;
        this.IACalculador.enabled = false;
        this.IAHitBox.enabled = false;
        this.Anim.SetBool("Morto", true);
    }

    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("Bullet"))
        {
            this.Sanguinho.Play(true);
            --this.VidaInimigo;
            // The drop and points fire once, on the hit that takes health to zero or below.
            if (this.VidaInimigo <= 0 && !this.Dead)
            {
                this.Dead = true;
                this.Collect.SpawnLife();
                this.Jogador.InimigoMortoPontos();
            }
        }
        if (!collision.gameObject.CompareTag("Super_Dano"))
            return;
        this.Sanguinho.Play(true);
        // Starting from 4, one Super_Dano hit leaves -4, which counts as the killing hit and fires
        // the drop and the points once.
        this.VidaInimigo -= 8;
        if (this.VidaInimigo <= 0 && !this.Dead)
        {
            this.Dead = true;
            this.Collect.SpawnLife();
            this.Jogador.InimigoMortoPontos();
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if (!other.gameObject.CompareTag("Super_Stun"))
            return;
        this.Stun = true;
        this.Anim.SetBool("Estunado", true);
        this.StopCoroutine("Stunado");
        this.StartCoroutine("Stunado");
    }

    public IEnumerator Stunado()
    {
        this.IA.enabled = false;
        this.IAtaque.enabled = false;
        this.IACalculador.enabled = false;
        yield return new WaitForSeconds(3f);
        // After 3 seconds the next Update re-enables the AI. A second stun stops the first one's
        // timer, so it lasts its full 3 seconds.
        this.Stun = false;
    }
}
