using UnityEngine;

public class KnockBackScript : MonoBehaviour
{
    Rigidbody RB;

    public void Start()
    {
        RB = GetComponent<Rigidbody>();
    }

    /// <summary>
    /// Pushes any collider tagged "Enemy" along the unit vector from that enemy toward this object,
    /// with a force of 5. The enemy must have a Rigidbody.
    /// </summary>
    private void OnTriggerEnter(Collider collider)
    {
        if(collider.gameObject.tag == "Enemy")
        {
            Vector3 Force = (this.transform.position-collider.transform.position).normalized;
            collider.GetComponent<Rigidbody>().AddForce(Force*5);
        }
    }
}
