/*
 * Sight decision that sphere-casts forward from the AI's eyes, using the radius and range from its
 * stats. It returns true when the first thing hit is not tagged Player, and stores that hit's
 * transform as the target.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "NossaIA/Decisão/DecisaoDeixar")]
public class DecisaoDeixar : Decisao
{
    protected RaycastHit hit;

    public override bool Decidir(IAPatrulhaControlador controlador)
    {
        return this.OlharFrente(controlador);
    }

    private bool OlharFrente(IAPatrulhaControlador controlador)
    {
        // The red ray is a debug drawing that shows the cast's direction and range.
        Debug.DrawRay(controlador.OlhosIA.position, controlador.OlhosIA.forward.normalized * controlador.EnemyStats.AlcanceInimigo, Color.red);
        if (!(Physics.SphereCast(controlador.OlhosIA.position, controlador.EnemyStats.RaiodeVisaoInimigo, controlador.OlhosIA.forward, out this.hit, controlador.EnemyStats.AlcanceInimigo) && !this.hit.collider.CompareTag("Player")))
            return false;
        controlador.JogadorAlvo = this.hit.transform;
        return true;
    }
}
