using UnityEngine;

public class KnockBackScript : MonoBehaviour
{
    Rigidbody RB;

    public void Start()
    {
        RB = GetComponent<Rigidbody>();
    }

    /// <summary>
    /// Pushes any collider tagged "Enemy" along the unit vector from this object toward that enemy,
    /// with a force of 5. The enemy must have a Rigidbody.
    /// </summary>
    private void OnTriggerEnter(Collider collider)
    {
        if(collider.gameObject.tag == "Enemy")
        {
            Vector3 Force = (collider.transform.position-this.transform.position).normalized;
            collider.GetComponent<Rigidbody>().AddForce(Force*5);
        }
    }
}
