/*
 * Adds up how far this object moves while its wheel touches the ground, keeps the running total in
 * player preferences and shows it in kilometres. Start resumes from the saved total; Update adds
 * each grounded frame's movement and saves the result.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

[System.Serializable]
public class DistanceTravelled : MonoBehaviour
{
    public float distanceTravelled, kmTravelled;
    public Text kmTravelledText;
    public Vector3 lastPosition;
    public WheelCollider anyWheelCollider;
    public bool isGrounded;

    public virtual void Awake()
    {
        this.kmTravelledText = GameObject.Find("kmTravelledText").GetComponent <Text>();
        // Only the first wheel collider found among the children is checked for ground contact.
        this.anyWheelCollider = this.GetComponentInChildren<WheelCollider>();
    }

    public virtual void Start()
    {
        this.distanceTravelled = PlayerPrefs.GetFloat("distanceTravelled");
        this.lastPosition = this.transform.position;
    }

    public virtual void Update()
    {
        var hit = default(WheelHit);
        this.isGrounded = this.anyWheelCollider.GetGroundHit(out hit);
        if (this.isGrounded)
        {
            // Movement while airborne is skipped. lastPosition is still updated below, so the
            // distance of a jump is never added later.
            this.distanceTravelled += Vector3.Distance(this.transform.position, this.lastPosition);
        }

        this.lastPosition = this.transform.position;
        // Converts metres to kilometres: 1234.5 m shows as "1.23 km".
        this.kmTravelled = this.distanceTravelled / 1000;
        this.kmTravelledText.text = this.kmTravelled.ToString("f2") + " km";
        // Saved every frame, so the total carries over across scenes and sessions.
        PlayerPrefs.SetFloat("distanceTravelled", this.distanceTravelled);
    }

    public virtual void Main()
    {
    }
}
