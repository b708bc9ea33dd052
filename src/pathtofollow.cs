/*
 * Moves this object along followPath's waypoints at speed units per second, turning smoothly
 * toward the current waypoint and looping back to the first after the last.
 */
using UnityEngine;

public class pathtofollow : MonoBehaviour
{
    public pathHolderScript followPath;
    public int CurrentWayPointID=0;
    public string pathName;
    Vector3 lastPosition;
    Vector3 currentPosition;
    public float speed=5;
    float reachDistance=1.0f;
    public float rotationSpeed = 5.0f;
    
    // Start is called before the first frame update
    void Start()
    {
        lastPosition=transform.position;
       
    }

    // Update is called once per frame
    void Update()
    {
        // Distance is measured before this frame's move, so a waypoint counts as reached once a
        // frame starts within reachDistance (1 unit) of it.
        float distance = Vector3.Distance(followPath.path_objs[CurrentWayPointID].position,transform.position);
        transform.position=Vector3.MoveTowards(transform.position,followPath.path_objs[CurrentWayPointID].position,Time.deltaTime*speed);
        var rotation = Quaternion.LookRotation(followPath.path_objs[CurrentWayPointID].position-transform.position);
        transform.rotation=Quaternion.Slerp(transform.rotation,rotation,Time.deltaTime*rotationSpeed);
        if(distance<=reachDistance)
        {
            CurrentWayPointID++;
        }
        if(CurrentWayPointID>=followPath.path_objs.Count)
        {
            CurrentWayPointID=0;
        }
    }
}
