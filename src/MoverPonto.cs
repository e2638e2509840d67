/*
 * Each frame places the object at ResetPoint's world position. While W or S is held, a local
 * offset of 4 up or 2 down then replaces it. With both held, S wins because it is applied last.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MoverPonto : MonoBehaviour
{
    Vector3 Olhar;
    public Transform ResetPoint;

    void Start()
    {
    }

    void Update()
    {
        if (!Input.GetKeyDown(KeyCode.W) || !Input.GetKeyDown(KeyCode.S))
        {
            gameObject.transform.position = new Vector3(ResetPoint.transform.position.x, ResetPoint.transform.position.y, ResetPoint.transform.position.z);
        }

        if (Input.GetKey(KeyCode.W))
        {
            gameObject.transform.localPosition = new Vector3(0, 4, 0);
        }
        if (Input.GetKey(KeyCode.S))
        {
            gameObject.transform.localPosition = new Vector3(0, -2, 0);
        }
    }

}
