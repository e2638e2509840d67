/*
 * When the player touches it, starts the camera transition and stops player movement. After two
 * seconds it moves the player to the Teleportes point, turns movement back on and ends the
 * transition.
 */
using System.Collections;
using UnityEngine;

public class Teleporte : MonoBehaviour
{
    public Transform Teleportes;
    public GameObject Jogador;
    public PlayerMovement JogadorMovimento;
    public bool Transportou;
    public Animator CameraAnimator;
    public float TimerTeleporte = 1f;

    private void Start()
    {
    }

    private void OnTriggerEnter(Collider Colisor)
    {
        if (!Colisor.gameObject.CompareTag("Player"))
            return;
        this.CameraAnimator.SetBool("Transicao", true);
        this.StartCoroutine("Transportar");
        // Movement stays off for the whole wait, so the player stays inside the transition until
        // the move happens.
        this.JogadorMovimento.enabled = false;
    }

    public IEnumerator Transportar()
    {
        yield return new WaitForSeconds(2f);
        this.Jogador.transform.position = this.Teleportes.transform.position;
        this.JogadorMovimento.enabled = true;
        this.CameraAnimator.SetBool("Transicao", false);
    }
}
