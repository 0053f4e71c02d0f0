using UnityEngine;


public class CarControlScript : MonoBehaviour
{
    public Vector3 com;
    public Rigidbody rb;
    public float speed = 20f;
    Vector2 touchDeltaPosition;
    public float counter;

    void Start()
    {
        rb = GetComponent<Rigidbody>();
        rb.centerOfMass = com;
    }

    void Update()
    {
        // Moves forward every frame at speed units per second, whatever the input.
        transform.localPosition += transform.forward * speed * Time.deltaTime;

        if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Stationary)
        {
            // Get movement of the finger since last frame
            touchDeltaPosition = Input.GetTouch(0).deltaPosition;


            transform.Translate(counter, -touchDeltaPosition.y * speed, 0);
            // Rises by speed per second while a finger holds still and falls back to zero otherwise.
            counter += speed * Time.deltaTime;
        }
        else
        {
            // stop the car
            counter = Mathf.Max(0, counter - speed * Time.deltaTime);
        }


        Debug.Log("Speed Value X :" + -touchDeltaPosition.x + " Speed Value Y :" + -touchDeltaPosition.y * speed);
    }
}
