/*
 * Keeps the camera following the player at the offset it had at start. It is placed in LateUpdate,
 * after the player has moved that frame. After each placement, the vertical part of the offset is
 * measured again from the current positions.
 */
using UnityEngine;

public class CameraScript : MonoBehaviour
{
    public GameObject Jogador;
    private Vector3 offset;
    private Vector3 offsetbase;

    private void Start()
    {
        // The offset is taken once, so where the camera and player sit in the scene sets the
        // follow distance.
        this.offset = this.transform.position - this.Jogador.transform.position;
    }

    private void Update()
    {
    }

    private void LateUpdate()
    {
        this.transform.position = this.Jogador.transform.position + this.offset;
        if (Input.GetKeyDown(KeyCode.W))
        {
            this.transform.position = this.Jogador.transform.position + this.offset;
        }
        else
        {
            this.offset.y = this.transform.position.y - this.Jogador.transform.position.y;
        }
        if (Input.GetKeyDown(KeyCode.S))
            this.offset.y = this.transform.position.y - this.Jogador.transform.position.y;
        else
            this.offset.y = this.transform.position.y - this.Jogador.transform.position.y;
    }
}
