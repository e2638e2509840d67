/*
 * Sight decision that sphere-casts forward from the AI's eyes, using the radius and range from its
 * stats. It returns true when the first thing hit is tagged Player, and stores it as the target
 * that the chase action steers toward.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "NossaIA/Decisão/DecisaoOlhar")]
public class DecisaoOlhar : Decisao
{
    protected RaycastHit hit;

    public override bool Decidir(IAPatrulhaControlador controlador)
    {
        return this.OlharFrente(controlador);
    }

    private bool OlharFrente(IAPatrulhaControlador controlador)
    {
        Debug.DrawRay(controlador.OlhosIA.position, controlador.OlhosIA.forward.normalized * controlador.EnemyStats.AlcanceInimigo, Color.green);
        // A miss or a hit on something other than the Player returns false and leaves JogadorAlvo
        // as it was.
        if (!(Physics.SphereCast(controlador.OlhosIA.position, controlador.EnemyStats.RaiodeVisaoInimigo, controlador.OlhosIA.forward, out this.hit, controlador.EnemyStats.AlcanceInimigo) && this.hit.collider.CompareTag("Player")))
            return false;
        controlador.JogadorAlvo = this.hit.transform;
        return true;
    }
}
