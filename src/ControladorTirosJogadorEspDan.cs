/*
 * Drives one pooled special bullet. THUNDERDIR or THUNDERESQ activates it at the given position
 * and pushes it right or left with a fixed force, with no vertical aim. It flies until a
 * CameraWall trigger or a Parede or Enemy collision stops and deactivates it, which frees it for
 * the pool's next PegarEspecial.
 */
using UnityEngine;

public class ControladorTirosJogadorEspDan : MonoBehaviour
{
    private Transform trans;
    private Rigidbody RB;
    public void Awake()
    {
        trans = GetComponent<Transform>();
        RB = GetComponent<Rigidbody>();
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
            // Zeroing velocity keeps the next launch from adding to leftover speed.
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
