/*
 * Saves the starting rotation and writes it back each frame, cancelling rotation applied
 * elsewhere.
 */
using UnityEngine;

public class TravarRotacaoIA : MonoBehaviour
{
    private Quaternion rotation;
    private void Start()
    {
        rotation = transform.rotation;
    }
    private void Update()
    {
        transform.rotation = rotation;
    }
}
