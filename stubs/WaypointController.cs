// Stand-in for TurnTheGameOn's waypoint controller: its checkpoints are its child objects, and nextWP
// (counted from 1) moves on when the "car"-tagged object comes within reach of the next one.
using UnityEngine;

namespace TurnTheGameOn
{
    public class WaypointController : MonoBehaviour
    {
        public int nextWP = 1;
        public float reach = 5;

        public int TotalWaypoints => transform.childCount;

        void Update()
        {
            GameObject car = GameObject.FindGameObjectWithTag("car");
            if (car && nextWP <= TotalWaypoints && Vector3.Distance(car.transform.position, transform.GetChild(nextWP - 1).position) < reach)
                nextWP++;
        }
    }
}
