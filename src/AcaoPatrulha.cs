/*
 * Patrol action: sends the NavMeshAgent to the current waypoint and, once the agent has arrived,
 * moves on to the next waypoint in a loop.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "NossaIA/Ação/Patrulha")]
public class AcaoPatrulha : Acao
{
    public override void Agir(IAPatrulhaControlador controlador)
    {
        this.Patrulha(controlador);
    }

    private void Patrulha(IAPatrulhaControlador controlador)
    {
        controlador.NavMeshe.destination = controlador.ListaDePontosPatrulha[controlador.ProximoPontoPatrulha].position;
        controlador.NavMeshe.isStopped = false;
        // Waits while the path is still being computed or the agent is farther away than its
        // stopping distance.
        if (controlador.NavMeshe.remainingDistance > controlador.NavMeshe.stoppingDistance || controlador.NavMeshe.pathPending)
            return;
        // The modulo wraps the index: with 3 points, index 2 goes back to 0.
        controlador.ProximoPontoPatrulha = (controlador.ProximoPontoPatrulha + 1) % controlador.ListaDePontosPatrulha.Count;
    }
}
