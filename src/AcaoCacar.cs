/*
 * Chase action: each call points the controller's NavMeshAgent at the current target's position
 * and lets it move, so the agent follows a moving target.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "NossaIA/Ação/Caçar")]
public class AcaoCacar : Acao
{
    public override void Agir(IAPatrulhaControlador controlador)
    {
        this.Cacar(controlador);
    }

    private void Cacar(IAPatrulhaControlador controlador)
    {
        controlador.NavMeshe.destination = controlador.JogadorAlvo.position;
        controlador.NavMeshe.isStopped = false;
    }
}
