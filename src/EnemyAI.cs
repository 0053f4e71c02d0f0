/*
 * Moves an agent around a looped list of target transforms with the NavMeshAgent, turning it to
 * face the current target, and pauses for three seconds with an idle or roar clip at each target
 * except the last. Update drives EnemiesBehaviour, which starts the WAit coroutine; isStop and
 * indexes are the state they share.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.AI;

public class EnemyAI : MonoBehaviour
{
    public Animator anim;
    private NavMeshAgent agent;
    public Transform[] target;
    private int indexes;
    private GameObject hitTarget;
    private bool isStop;
    private float rotationSpeed = 3f;

    private void Start()
    {
        if (gameObject.transform.name == "Rabbit")
            transform.GetComponent<Animation>().Play("run");
        else
            transform.GetComponent<Animation>().Play("walk");
        gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
    }

    private void OnEnable()
    {
        this.indexes = 0;
        this.agent = this.GetComponent<NavMeshAgent>();
    }

    private void Update()
    {
        if (this.agent == null)
            return;
        this.EnemiesBehaviour();
    }

    private void EnemiesBehaviour()
    {
        // Within 1 unit of the target, the last target sends indexes back to 0 with no pause; any
        // other starts WAit once, and isStop blocks repeats during its 3 seconds. With three
        // targets: 0 waits, 1 waits, 2 wraps to 0.
        float magnitude = (this.target[this.indexes].position - this.transform.position).magnitude;
        this.agent.SetDestination(this.target[this.indexes].transform.position);
        this.transform.rotation = Quaternion.Slerp(this.transform.rotation, Quaternion.LookRotation(this.target[this.indexes].transform.position - this.transform.position), this.rotationSpeed * Time.deltaTime);
        if (magnitude >= 1f)
            return;
        if (this.indexes < this.target.Length - 1)
        {
            if (this.isStop)
                return;
            // Started by its name string, so renaming WAit breaks this call.
            this.StartCoroutine("WAit");
        }
        else
            this.indexes = 0;
    }

    private IEnumerator WAit()
    {
        this.isStop = true;
        if (this.transform.name == "LION")
            this.transform.GetComponent<Animation>().Play("roar");
        else
            this.transform.GetComponent<Animation>().Play("idle1");
        yield return new WaitForSeconds(3f);
        ++this.indexes;
        if (this.transform.gameObject.transform.name == "Rabbit")
            this.transform.GetComponent<Animation>().Play("run");
        else
            this.transform.GetComponent<Animation>().Play("walk");
        this.isStop = false;
    }
}
