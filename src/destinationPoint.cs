/*
 * Keeps the object on the terrain surface each frame. Once a Player-tagged object comes within 15
 * units, it takes over from EnemyAI and the NavMeshAgent, runs toward destination and ends the
 * game on arrival. The distance to the player is refreshed only while GuiController.findkutta is
 * true.
 */
using UnityEngine;

public class destinationPoint : MonoBehaviour {
    public GameObject destination;

    int number;

    UnityEngine.AI.NavMeshAgent agent;

    float distance;
    float dis;
    public float speed;

    void OnTriggerEnter(Collider col)
    {
        Debug.Log("stop runing  " + col.name);


    }

	void Start () {
        agent = GetComponent<UnityEngine.AI.NavMeshAgent>();

        if(GameObject.Find("WolfPlayer")){
			GameObject.Find("WolfPlayer").transform.localScale = new Vector3(1, 1, 1);
		}

		// The large starting value keeps the chase branch off until a real distance has been
		// measured.
		dis = 999;
       
	}
	
	// Update is called once per frame
	void Update () {




        Vector3 my_pos = transform.position;

		this.transform.position = new Vector3(my_pos.x, Terrain.activeTerrain.SampleHeight(my_pos), my_pos.z);

		// When no player exists or findkutta is false, dis keeps its last value, so a chase that
		// has begun carries on.
		if(GameObject.FindGameObjectWithTag("Player") && GuiController.findkutta){

			dis = (GameObject.FindGameObjectWithTag("Player").transform.position - gameObject.transform.position).magnitude;

		}


        if (dis <15)
        {

            gameObject.GetComponent<EnemyAI>().enabled = false;
            gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;

            distance = (destination.transform.position - transform.position).magnitude;

            // Runs at speed along its turning forward axis until it is within 2 units of
            // destination, then sets gameOver on every frame it stays there.
            if (distance >= 2)
            {
                Vector3 direction = destination.transform.position - transform.position;

                transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), 3 * Time.deltaTime);

                transform.position += transform.forward * speed * Time.deltaTime;

                gameObject.transform.GetComponent<Animation>().Play("run");

            }
            else
            {
                GuiController.gameOver = true;
            }

        }



	}
}
