/*
 * Flies the object forward at moveSpeed through WaypointCam's shared waypoints in order, easing
 * its rotation toward the current one and looping back to the first after the last.
 */
using UnityEngine;

public class FlyCam : MonoBehaviour
{
    public float rotateSpeed = 1f;
    public float moveSpeed = 10f;
    public float magnitudeMax = 10f;
    private int currentWaypoint;

    private void Update()
    {
        if (WaypointCam.waypoints.Length > 0)
        {
            // Distance is measured in the object's local space; once it is under magnitudeMax (10
            // by default) the next waypoint is chosen, so no exact arrival is needed.
            Vector3 localPosition = transform.InverseTransformPoint(WaypointCam.waypoints[currentWaypoint].position);
            Vector3 target = WaypointCam.waypoints[currentWaypoint].position;
            Quaternion quaternion = Quaternion.LookRotation(target - transform.position);
            transform.rotation = Quaternion.Slerp(transform.rotation, quaternion, Time.deltaTime * rotateSpeed);
            Vector3 direction = transform.TransformDirection(Vector3.forward);
            transform.position += direction * moveSpeed * Time.deltaTime;
            if (localPosition.magnitude < magnitudeMax)
            {
                currentWaypoint++;
                if (currentWaypoint >= WaypointCam.waypoints.Length)
                    currentWaypoint = 0;
            }
        }
    }
}
