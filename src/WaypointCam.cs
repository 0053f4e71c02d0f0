/*
 * Collects its own transform and all child transforms into the static waypoints array that FlyCam
 * follows, and draws each one as a sphere gizmo when draw is on.
 */
using UnityEngine;

public class WaypointCam : MonoBehaviour
{
    public static Transform[] waypoints;
    public Color WaypointsColor = new Color(1f, 0f, 0f, 1f);
    public bool draw = true;

    private void Awake()
    {
        // GetComponentsInChildren includes this object's own transform, so it becomes waypoint 0.
        waypoints = this.gameObject.GetComponentsInChildren<Transform>();
    }

    private void OnDrawGizmos()
    {
        if (!this.draw)
            return;
        waypoints = this.gameObject.GetComponentsInChildren<Transform>();
        foreach (Transform transform in waypoints)
        {
            Gizmos.color = this.WaypointsColor;
            Gizmos.DrawSphere(transform.position, 1f);
            Gizmos.color = this.WaypointsColor;
            Gizmos.DrawWireSphere(transform.position, 6f);
        }
    }
}
