/*
 * Moves this object around three waypoints in a loop, from 1 to 2 to 3 and back to 1, and only
 * while BirdScript.BirdMovement is true. Each frame it turns toward the current target with a
 * Slerp and steps toward it at speed units per second; entering a waypoint's 6 by 6 box on x and z
 * selects the next target.
 */
using UnityEngine;

public class IMove : MonoBehaviour {
    public GameObject position1;
    public GameObject position2;
    public GameObject position3;

    /// <summary>
    /// Exactly one flag marks the current target: Start selects the first, and each arrival test
    /// sets one flag and clears the other two.
    /// </summary>
    bool P1;
    bool P2;
    bool P3;
    /// <summary>
    /// This is in units per second for MoveTowards; at 50 and 60 frames per second the step is
    /// about 0.83 units per frame.
    /// </summary>
    public int speed = 50;

    // Use this for initialization
    void Start () {
        P1 = true;
    }
	
	// Update is called once per frame
	void Update () {
        if (BirdScript.BirdMovement)
        {
            if (P1)
            {
                // LookAt snaps to face the first waypoint at once, so the Slerp below starts from
                // the target rotation; the other legs turn gradually.
                transform.LookAt(position1.transform);
                var targetRotation = Quaternion.LookRotation(position1.transform.position - transform.position, Vector3.up);
                // Slerp by deltaTime times 2 eases the turn by covering a fraction of the
                // remaining angle each frame instead of turning at a fixed rate.
                transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime * 2.0f);
                transform.position = Vector3.MoveTowards(transform.position, position1.transform.position, Time.deltaTime * speed);
            }
            else if (P2)
            {
                var targetRotation = Quaternion.LookRotation(position2.transform.position - transform.position, Vector3.up);
                transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime * 2.0f);
                transform.position = Vector3.MoveTowards(transform.position, position2.transform.position, Time.deltaTime * speed);
            }
            else if (P3)
            {
                var targetRotation = Quaternion.LookRotation(position3.transform.position - transform.position, Vector3.up);
                transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime * 2.0f);
                transform.position = Vector3.MoveTowards(transform.position, position3.transform.position, Time.deltaTime * speed);
            }
            // Arrival ignores height: being within 3 units on both x and z counts. The tests run
            // in order after the move, so if waypoint boxes overlap, the later test decides the
            // next target.
            if (transform.position.x <= position1.transform.position.x + 3 && transform.position.x >= position1.transform.position.x - 3 && transform.position.z <= position1.transform.position.z + 3 && transform.position.z >= position1.transform.position.z - 3)
            {
                P2 = true;
                P1 = false;
                P3 = false;
            }

            if (transform.position.x <= position2.transform.position.x + 3 && transform.position.x >= position2.transform.position.x - 3 && transform.position.z <= position2.transform.position.z + 3 && transform.position.z >= position2.transform.position.z - 3)
            {
                P2 = false;
                P1 = false;
                P3 = true;
            }

            if (transform.position.x <= position3.transform.position.x + 3 && transform.position.x >= position3.transform.position.x - 3 && transform.position.z <= position3.transform.position.z + 3 && transform.position.z >= position3.transform.position.z - 3)
            {
                P2 = false;
                P1 = true;
                P3 = false;
            }
        }
       
	}
}
