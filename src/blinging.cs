using UnityEngine;

public class blinging : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    void BlingingA()
    {
        gameObject.SetActive(false);
        Invoke("BlingingB", 0.5f);

    }

    void BlingingB()
    {
        gameObject.SetActive(true);
        
        
    }


    // Update is called once per frame
    void Update()
    {
        // Queues a BlingingA call on every frame. Each call hides the object and shows it again
        // 0.5 s later.
        Invoke("BlingingA", 0.5f);
    }
}
