/*
 * Holds a reference to the boss health component; its Update does nothing.
 */
using UnityEngine;

public class BossTrueDeath : MonoBehaviour
{
    public Boss_Vida Boss;

    private void Update()
    {
    }
}
