// Stands in for the Unity engine, which is not rebuilt here: an agent that walks straight to its
// destination.

namespace UnityEngine.AI
{
    /// <summary>
    /// Walks its transform in a straight line at speed, landing exactly on the destination.
    /// </summary>
    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        private Vector3? destination;

        public void SetDestination(Vector3 cible)
        {
            destination = cible;
        }

        internal void Avancer()
        {
            if (destination == null)
            {
                return;
            }
            Vector3 ecart = destination.Value - transform.position;
            float pas = speed * Time.deltaTime;
            transform.position = ecart.magnitude <= pas ? destination.Value : transform.position + ecart * (pas / ecart.magnitude);
        }
    }
}
