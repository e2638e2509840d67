/*
 * Flips the sprite by the NavMeshAgent's horizontal velocity: no flip when moving toward positive
 * x, flipped when moving toward negative x, and no change at zero.
 */
using UnityEngine;
using UnityEngine.AI;

public class RodarSprite : MonoBehaviour
{
    public NavMeshAgent NV;
    public SpriteRenderer Spriting;

    private void Start()
    {
    }

    private void Update()
    {
        if (this.NV.velocity.x > 0f)
        {
            this.Spriting.flipX = false;
        }
        else
        {
            if (this.NV.velocity.x >= 0f)
                return;
            this.Spriting.flipX = true;
        }
    }
}
