/*
 * Keeps the Animator bool "EmContato" true while a collider tagged "Player" is inside this
 * trigger, and sets it false when it leaves.
 */
using UnityEngine;

public class Inimigo_AnimAtaque : MonoBehaviour
{
    public Animator Anim;
    public void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            Anim.SetBool("EmContato", true);
        }
    }
    public void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            Anim.SetBool("EmContato", false);
        }
    }
}
