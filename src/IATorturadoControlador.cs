/*
 * Controls a shooting enemy with two firing sides. Detector triggers call ShootDireita or
 * ShootEsquerda, and both methods share the Tempo timer before taking a bullet from a pool.
 * Collisions with bullets lower its life. Update then turns off its barrels and detection areas
 * and sets the Dead animation.
 */
using UnityEngine;

public class IATorturadoControlador : MonoBehaviour
{
    public PoolBalasInimigo Pool;

    public Transform trans;
    Rigidbody RB;
    SpriteRenderer Spriting;
    public Animator Anim;
    public GameObject Alvo;
    public float FreqTiro;
    public float Tempo;
    Vector3 PosReset;
    public Transform CanoArmaDir;
    public Transform CanoArmaEsq;
    public Collider SelfCollider;
    public float EnemyLife;
    public BoxCollider AreaDescobrirDir;
    public BoxCollider AreaDescobrirEsq;

    private void Awake()
    {
        // Pegar/Carregar os componentes necessários para a execução
        //(Quando ativar o objeto pela primeira vez, executar o seguinte;) 
        trans = GetComponent<Transform>();
        // Replaces any Animator assigned in the inspector with the one on this object.
        Anim = GetComponent<Animator>();
        RB = GetComponent<Rigidbody>();
        Spriting = GetComponent<SpriteRenderer>();
        PosReset = trans.position;
        // The integer overload of Random.Range excludes its upper bound, so this always yields 1
        // second between shots.
        FreqTiro = Random.Range(1, 2);
        EnemyLife = 3;
    }
    public bool IsActive()
    {
        //(Confere se o objeto está ativo na hierarquia ou não; Bem auto-explicativo)
        return this.gameObject.activeInHierarchy;
    }
    private void Update() 
    {
        // Zero or below: two hits before one Update take life from 1 past 0.
        if(EnemyLife <= 0 )
        {
            // Turning off the detection areas stops their trigger callbacks, which stops further
            // shots.
            CanoArmaDir.gameObject.SetActive(false);
            CanoArmaEsq.gameObject.SetActive(false);
            AreaDescobrirDir.gameObject.SetActive(false);
            AreaDescobrirEsq.gameObject.SetActive(false);

            Anim.SetBool("Dead", true);
        }
    }
    /// <summary>
    /// Each call adds deltaTime to Tempo. With FreqTiro 1, a shot fires once Tempo reaches at least
    /// 1, and Tempo resets to 0. Both sides feed the same Tempo, so calls from both detectors add
    /// up.
    /// </summary>
    public void ShootDireita()
    {
        Tempo += Time.deltaTime;
        if (Tempo >= FreqTiro)
        {
            Tempo = 0;
            Vector3 alvo = Alvo.transform.position;
            Vector3 traz = trans.position;
            // Aims from the enemy's own position toward the target, while the bullet starts at the
            // barrel.
            Vector3 V = alvo - traz;

            ControladorTirosInimigo Tiro = Pool.PegarBala();
            // With no bullet available, the shot is skipped, but Tempo has already been reset.
            if (Tiro == null)
                return;
            Tiro.MoverBala(CanoArmaDir.position, V);
        }
    }
    public void ShootEsquerda()
    {
        Tempo += Time.deltaTime;
        if (Tempo >= FreqTiro)
        {
            Tempo = 0;
            Vector3 alvo = Alvo.transform.position;
            Vector3 traz = trans.position;
            Vector3 V = alvo - traz;

            ControladorTirosInimigo Tiro = Pool.PegarBala();
            if (Tiro == null)
                return;
            Tiro.MoverBala(CanoArmaEsq.position, V);
        }
    }
    public void OnCollisionEnter(Collision collision)
    {
        if(collision.gameObject.CompareTag("Bullet"))
        {
            // Starting from 3 life, the third hit tagged "Bullet" brings it to 0 and triggers
            // death in Update.
            EnemyLife -= 1;

        }
    }
}
