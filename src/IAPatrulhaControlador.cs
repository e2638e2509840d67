/*
 * Per-enemy AI driver: every Update it asks the current Estado to run its actions and transitions.
 * The state assets read and write the shared fields here, such as the NavMeshAgent, the waypoints,
 * the next waypoint index and the target. Switching state resets the timer for time spent in the
 * state.
 */
using UnityEngine;
using UnityEngine.AI;
using System.Collections.Generic;

public class IAPatrulhaControlador : MonoBehaviour
{
    public EnemyConstants EnemyStats;
    public Estado EstadoAtual;
    [HideInInspector]
    public NavMeshAgent NavMeshe;
    public Transform OlhosIA;
    public Estado FicarNoEstado;
    public List<Transform> ListaDePontosPatrulha;
    [HideInInspector]
    public float TempoDeEstadoPassado;
    [HideInInspector]
    public int ProximoPontoPatrulha;
    [HideInInspector]
    public Transform JogadorAlvo;

    private void Awake()
    {
        this.NavMeshe = this.GetComponent<NavMeshAgent>();
    }

    private void Start()
    {
        this.NavMeshe.enabled = true;
    }

    public void Update()
    {
        this.EstadoAtual.AtualizarEstado(this);
    }

    public void OnDrawGizmos()
    {
        if (this.EstadoAtual == null || this.OlhosIA == null)
            return;
        Gizmos.color = this.EstadoAtual.CorDoGizmo;
        Gizmos.DrawWireSphere(this.OlhosIA.position, this.EnemyStats.RaiodeVisaoInimigo);
    }

    public void TransicaoProxEstado(Estado ProxEstado)
    {
        // FicarNoEstado marks "stay": a transition that points to it leaves the current state and
        // its timer unchanged.
        if (ProxEstado == this.FicarNoEstado)
            return;
        this.EstadoAtual = ProxEstado;
        this.SairDoEstado();
    }

    public bool ChecarSeTempoRodou(float Duracao)
    {
        // Adds up frame time since the last state change. For example, at 60 fps with Duracao 4,
        // it turns true after about 240 calls.
        this.TempoDeEstadoPassado += Time.deltaTime;
        return this.TempoDeEstadoPassado >= Duracao;
    }

    private void SairDoEstado()
    {
        this.TempoDeEstadoPassado = 0.0f;
    }
}
