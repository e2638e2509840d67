/*
 * Enemy bullet that is switched on and off rather than destroyed. MoverBala activates it, places
 * it, turns its up axis along the given direction and pushes it with a force of 250. It switches
 * itself off, with its velocity set to zero, when it touches a trigger tagged CameraWall or
 * collides with a Wall or the Player. IsActive reports whether it is currently active.
 */
using UnityEngine;

public class ControladorTirosInimigo : MonoBehaviour
{
    private static Quaternion zero = Quaternion.identity;
    private Transform trans;
    private Rigidbody RB;

    private void Awake()
    {
        this.trans = this.GetComponent<Transform>();
        this.RB = this.GetComponent<Rigidbody>();
    }

    public void MoverBala(Vector3 Pos, Vector3 Dir)
    {
        this.LigarBala(true);
        // The push below uses this up axis, so Dir sets the direction of flight.
        this.trans.up = Dir;
        this.trans.position = Pos;
        this.RB.AddForce(this.trans.up * 250f);
    }

    public bool IsActive()
    {
        return this.gameObject.activeInHierarchy;
    }

    public void LigarBala(bool b)
    {
        this.gameObject.SetActive(b);
    }

    public void OnTriggerEnter(Collider collision)
    {
        if (!collision.gameObject.CompareTag("CameraWall"))
            return;
        this.RB.velocity = Vector3.zero;
        this.LigarBala(false);
    }

    public void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("Wall"))
        {
            this.RB.velocity = Vector3.zero;
            this.LigarBala(false);
        }
        else
        {
            if (!collision.gameObject.CompareTag("Player"))
                return;
            this.RB.velocity = Vector3.zero;
            this.LigarBala(false);
        }
    }
}
