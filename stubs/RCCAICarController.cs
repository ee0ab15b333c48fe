// Stand-in for Realistic Car Controller's AI driver: the enemy's AI component, which the scripts only disable.
using UnityEngine;

public class RCCAICarController : MonoBehaviour { }
