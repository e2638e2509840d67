/*
 * Locks the object's rotation to the one it had on Awake, and puts it back in LateUpdate after the
 * frame's Update calls have run.
 */
using UnityEngine;

public class ManterSprite : MonoBehaviour
{
    public SpriteRenderer Spriting;
    private Quaternion rotation;

    private void Awake()
    {
        this.rotation = this.transform.rotation;
        this.Spriting = this.GetComponent<SpriteRenderer>();
    }

    private void Update()
    {
    }

    private void LateUpdate()
    {
        this.transform.rotation = this.rotation;
    }
}
