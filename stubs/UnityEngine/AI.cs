// Part of the engine stand-in for Unity (see README): a navigation agent with no navigation mesh.
// The way to the destination is a straight line.
namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        public Vector3 destination;
        public bool isStopped;
        public float speed = 3.5f;
        public float stoppingDistance;
        public Vector3 velocity;
        public bool pathPending => false;
        public float remainingDistance => Vector3.Distance(transform.position, destination);

        internal override void Tick()
        {
            velocity = Vector3.zero;
            if (isStopped || Time.deltaTime <= 0f)
                return;
            Vector3 from = transform.position, left = destination - from;
            transform.position = left.magnitude <= speed * Time.deltaTime ? destination : from + left.normalized * speed * Time.deltaTime;
            velocity = (transform.position - from) / Time.deltaTime;
        }
    }
}
