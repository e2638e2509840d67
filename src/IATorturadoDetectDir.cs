/*
 * For every collider staying inside this trigger, with no tag check, asks the controller to fire
 * right.
 */
using UnityEngine;

public class IATorturadoDetectDir : MonoBehaviour
{
    public IATorturadoControlador Torturado;

    private void OnTriggerStay(Collider other)
    {
        Torturado.ShootDireita();
    }
}
