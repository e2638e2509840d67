/*
 * Component whose per-frame Update does nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadScript : MonoBehaviour
{
    public void Update()
    {
       
    }

}
