/*
 * Spawns a copy of the Vida prefab at PosicaoVida with no rotation.
 */
using UnityEngine;

public class DropVida : MonoBehaviour
{
    public GameObject Vida;
    public Transform PosicaoVida;

    public void SpawnLife()
    {
        Instantiate(this.Vida, this.PosicaoVida.position, Quaternion.identity);
    }
}
