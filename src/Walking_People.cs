/*
 * Moves an object back and forth between target1 and target2, turning it gradually toward the
 * current target and stepping it along its own forward axis each frame. The number field holds the
 * current target, 1 or 2, and switches once the object comes within one unit of it.
 */
using UnityEngine;

public class Walking_People : MonoBehaviour {
    public float rotationSpeed = 10;
    public float moveSpeed = 2;
    private float number;
    public Transform target1;
    public Transform target2;
    public Animator anim;
    // Use this for initialization
    void Start () {
        // Every walker starts toward target1; only objects whose name contains Human fetch their
        // Animator here, so for other objects Update uses the anim set in the inspector.
        number = 1;


        if (gameObject.name.Contains("Human"))
        {
            anim = GetComponent<Animator>();
            anim.SetBool("IDleWalk", true);
        }
        

    }
	
	void Update () {
       
        anim.SetBool("IDleWalk", true);
        if (number == 1)
        {
            float dis = (target1.position - this.transform.position).magnitude;
            if (dis > 1.0f)
            {

                Vector3 dir = target1.position - this.transform.position;
                // Each frame Slerp turns the object by rotationSpeed * deltaTime of the remaining
                // angle, for example 10 * 0.02 = 0.2 at 50 fps, so the path curves instead of
                // heading straight.
                transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(dir), rotationSpeed * Time.deltaTime);

                this.transform.position += this.transform.forward * moveSpeed * Time.deltaTime;

            }
            if (dis < 1.0f)
            {
                number = 2;
            }

        }
        else if (number == 2)
        {
            float dis = (target2.position - this.transform.position).magnitude;
            if (dis >1.0f)
            {
                Vector3 dir = target2.position - this.transform.position;
                transform.rotation = Quaternion.Slerp(transform.rotation ,Quaternion.LookRotation(dir), rotationSpeed * Time.deltaTime);

                this.transform.position += this.transform.forward * moveSpeed * Time.deltaTime;
            }
            if (dis < 1.0f)
            {
                number= 1;
                   
            }

        }
    }
}
