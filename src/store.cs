using UnityEngine;

/// <summary>
/// Has no fields or logic, so adding it to an object changes nothing.
/// </summary>
public class store : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

}
