/*
 * Shows how many checkpoints have been passed, as "done / total", using the scene's waypoint
 * controller. Start caches the controller and the total count. Update recomputes the passed count
 * every frame from the controller's next waypoint index.
 */
using UnityEngine;
using TurnTheGameOn;
using UnityEngine.UI;
using UnityScript.Lang;

[System.Serializable]
public class CheckPointsRemaining : MonoBehaviour
{
    public int checkpointsTotal, checkpointsCompleted;
    public TurnTheGameOn.WaypointController waypointControllerScript;
    public Text checkpointsGUIText;

    public virtual void Awake()
    {
    }

    public virtual void Start()
    {
        // The controller is taken from the object named "Waypoint Controller". If that object has
        // no such component, an error is logged.
        this.waypointControllerScript = GameObject.Find("Waypoint Controller").GetComponent<TurnTheGameOn.WaypointController>();
        if (this.waypointControllerScript == null)
        {
            Debug.LogError("Nu exista scriptul Waypoint Controller in scena actuala");
        }

        // The total is read only once, so later changes to it in the controller do not appear
        // here.
        this.checkpointsTotal = this.waypointControllerScript.TotalWaypoints;
        this.checkpointsCompleted = this.waypointControllerScript.nextWP;
    }

    public virtual void Update()
    {
        // The next waypoint index minus one is taken as the number passed. For example, nextWP 3
        // shows "2 / total", while nextWP 0 gives -1, which is raised to 0 below.
        this.checkpointsCompleted = this.waypointControllerScript.nextWP - 1;
        Debug.Log("checkpointsCompleted = " + this.checkpointsCompleted);
        if (this.checkpointsCompleted == -1)
        {
            this.checkpointsCompleted = 0;
        }

        this.checkpointsGUIText.text = (this.checkpointsCompleted + " / ") + this.checkpointsTotal;
    }

    public virtual void Main()
    {
    }
}
