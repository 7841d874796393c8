using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// This is simple Example to show how the minimap track 
/// the position of the item and updated automatically
/// </summary>
public class bl_RandomBot : MonoBehaviour
{
    private NavMeshAgent m_Agent;
    [SerializeField] private float Radius = 50;

    void FixedUpdate()
    {
        // A new destination is picked only once the current path is gone, so the bot wanders one
        // leg at a time.
        if (!Agent.hasPath)
        {
            RandomBot();
        }
    }

    void RandomBot()
    {
        // The target lies within Radius of the bot; with Radius 50 it can be up to 50 units away
        // in any direction.
        Vector3 randomDirection = Random.insideUnitSphere * Radius;
        randomDirection += this.transform.position;
        NavMeshHit hit;
        // Snaps the random point to the nearest navmesh spot within 75 units, using area mask 1.
        NavMesh.SamplePosition(randomDirection, out hit, 75, 1);
        Vector3 finalPosition = hit.position;
        Agent.SetDestination(finalPosition);
    }

    NavMeshAgent Agent
    {
        get
        {
            if (m_Agent == null)
            {
                m_Agent = GetComponent<NavMeshAgent>();
            }
            return m_Agent;
        }
    }
}
