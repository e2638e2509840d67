/*
 * For every collider staying inside this trigger, with no tag check, asks the controller to fire
 * left.
 */
using UnityEngine;

public class IATorturadoDetectEsq : MonoBehaviour
{
    public IATorturadoControlador Torturado;

    private void OnTriggerStay(Collider other)
    {
        Torturado.ShootEsquerda();
    }
}
