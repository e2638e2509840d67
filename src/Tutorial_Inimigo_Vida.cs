/*
 * Tutorial enemy health: each Bullet collision costs one point, and the hit that brings health to
 * exactly zero loads the next scene in build order. Update turns off the AI, attack collider and
 * agent once health is zero or below.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;

public class Tutorial_Inimigo_Vida : MonoBehaviour
{
    public int VidaInimigo = 4;
    public Transform PosicaoInicial;
    private IAPatrulhaControlador IA;
    public Animator Anim;
    public CapsuleCollider IAHitBox;
    public NavMeshAgent IACalculador;
    public BoxCollider IAtaque;

    private void Start()
    {
        this.IA = this.GetComponent<IAPatrulhaControlador>();
    }

    private void Update()
    {
        if (this.VidaInimigo > 0)
            return;
        this.IA.enabled = false;
        this.IAtaque.enabled = false;
        this.IACalculador.enabled = false;
    }

    private void OnCollisionEnter(Collision collision)
    {
        if (!collision.gameObject.CompareTag("Bullet"))
            return;
        --this.VidaInimigo;
        // The check is for exactly zero: starting at 4, the fourth bullet loads the scene, and
        // later hits that go negative do not.
        if (this.VidaInimigo != 0)
            return;
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
}
