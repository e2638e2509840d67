/*
 * Room switch: while the player is inside this trigger, pressing F turns off the current camera,
 * turns on ProximaCamera, points the canvas at it and moves the player to PontoTeleporte.
 */
using UnityEngine;

public class TransicaoCamera : MonoBehaviour
{
    public bool Interact;
    public Camera CameraAtual;
    public Canvas CanvasAtual;
    public Camera ProximaCamera;
    public GameObject Jogador;
    public GameObject PontoTeleporte;

    private void Start()
    {
    }

    private void Update()
    {
        // Interact is set when the trigger is entered and cleared when it is left, so F only works
        // while the player is inside.
        if (!Input.GetKeyDown(KeyCode.F) || !this.Interact)
            return;
        this.CameraAtual.gameObject.SetActive(false);
        this.ProximaCamera.gameObject.SetActive(true);
        this.CanvasAtual.worldCamera = this.ProximaCamera;
        this.Jogador.transform.position = this.PontoTeleporte.transform.position;
    }

    private void OnTriggerEnter(Collider collision)
    {
        if (!collision.CompareTag("Player"))
            return;
        this.Interact = true;
    }

    private void OnTriggerExit(Collider collision)
    {
        if (!collision.CompareTag("Player"))
            return;
        this.Interact = false;
    }
}
