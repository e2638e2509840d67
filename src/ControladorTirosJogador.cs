/*
 * Drives one pooled player bullet. A shooter calls MoverBala or MoverBalaEsq for an aimed shot, or
 * THUNDERDIR or THUNDERESQ for a straight shot, passing a muzzle position. The call activates the
 * object, moves it there and pushes its Rigidbody. The bullet flies until it enters a CameraWall
 * trigger or hits a Parede or Enemy collider, then stops and deactivates itself, which lets the
 * pool hand it out again.
 */
using UnityEngine;

public class ControladorTirosJogador : MonoBehaviour
{
    private Transform trans;
    private Rigidbody RB;
    public void Awake()
    {
        trans = GetComponent<Transform>();
        RB = GetComponent<Rigidbody>();
    }

    public void MoverBala(Vector3 pos)
    {
        LigarBala(true);
        trans.position = pos;
        RB.AddForce(Vector3.right * 500);

        // Held W adds 250 forward and 650 up, so the total push is (750, 650). S gives (750,
        // -650). With both held the vertical parts cancel, giving (1000, 0).
        if (Input.GetKey(KeyCode.W))
        {
            RB.AddForce(Vector3.right * 250);
            RB.AddForce(Vector3.up * 650);
        }
        if (Input.GetKey(KeyCode.S))
        {
            RB.AddForce(Vector3.right * 250);
            RB.AddForce(Vector3.down * 650);
        }

    }
    public void THUNDERDIR(Vector3 pos)
    {
        LigarBala(true);
        trans.position = pos;
        RB.AddForce(Vector3.right * 500);
    }
    public void THUNDERESQ(Vector3 pos)
    {
        LigarBala(true);
        trans.position = pos;
        RB.AddForce(Vector3.left * 500);
    }
    public void MoverBalaEsq(Vector3 pos)
    {
        LigarBala(true);
        trans.position = pos;
        RB.AddForce(Vector3.left * 500);

        if (Input.GetKey(KeyCode.W))
        {
            RB.AddForce(Vector3.left * 250);
            RB.AddForce(Vector3.up * 650);
        }
        if (Input.GetKey(KeyCode.S))
        {
            RB.AddForce(Vector3.left * 250);
            RB.AddForce(Vector3.down * 650);
        }

    }
    public bool IsActive()
    {
        return gameObject.activeInHierarchy;
    }

    public void LigarBala(bool b)
    {
        gameObject.SetActive(b);
    }
    public void OnTriggerEnter(Collider hit)
    {
        if (hit.gameObject.CompareTag("CameraWall"))
        {
            // Velocity is zeroed before deactivating because the launch methods add force instead
            // of setting velocity, so leftover speed would carry into the next shot.
            RB.velocity = Vector3.zero;
            LigarBala(false);
            return;
        }
    }

    public void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("Parede"))
        {
            RB.velocity = Vector3.zero;
            LigarBala(false);
            return;
        }
        if (collision.gameObject.CompareTag("Enemy"))
        {
            RB.velocity = Vector3.zero;
            LigarBala(false);
            return;
        }
    }

    private static Quaternion zero = Quaternion.identity;
}
