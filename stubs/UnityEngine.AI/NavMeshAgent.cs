// Stand-in for the Unity engine's navigation agent. There is no navmesh: while enabled, the agent
// moves its transform straight toward its destination at its speed.
namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;

        bool hasDestination;

        public Vector3 destination { get; private set; }

        public bool SetDestination(Vector3 target)
        {
            destination = target;
            hasDestination = true;
            return true;
        }

        void Update()
        {
            if (!hasDestination)
                return;
            Vector3 toGo = destination - transform.position;
            float step = speed * Time.deltaTime;
            float left = Vector3.Length(toGo);
            transform.position = left <= step ? destination : transform.position + toGo * (step / left);
        }
    }
}
