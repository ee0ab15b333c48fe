/*
 * Shows only the player car chosen in the garage. Awake finds nine car objects in the scene by
 * name, reads the saved choice and switches the chosen car on and the other eight off. This runs
 * in Awake, so by the time any Start method in the scene runs, only the chosen car is active.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

[System.Serializable]
public class CharacterSpawner : MonoBehaviour
{
    /// <summary>
    /// These are scene objects found by name, not assets. Field n corresponds to saved value n.
    /// </summary>
    public GameObject
        playerCar00Prefab,
        playerCar01Prefab,
        playerCar02Prefab,
        playerCar03Prefab,
        playerCar04Prefab,
        playerCar05Prefab,
        playerCar06Prefab,
        playerCar07Prefab,
        playerCar08Prefab;
    /// <summary>
    /// The saved selection, matched against 0 to 8.
    /// </summary>
    public int savedPlayer;

    /// <summary>
    /// The whole selection happens here so it is settled before Start methods elsewhere look for
    /// the car.
    /// </summary>
    public virtual void Awake()
    {
        // A missing key returns 0, so the first car is the fallback choice.
        this.savedPlayer = PlayerPrefs.GetInt("selectedPlayerCar");
        // GameObject.Find only returns active objects, so all nine cars must be active when the
        // scene loads. A car that is already inactive would come back null here.
        this.playerCar00Prefab = GameObject.Find("PoliceCar1000");
        this.playerCar01Prefab = GameObject.Find("PoliceCar101");
        this.playerCar02Prefab = GameObject.Find("PoliceCar102");
        this.playerCar03Prefab = GameObject.Find("PoliceCar103");
        this.playerCar04Prefab = GameObject.Find("PoliceCar104");
        this.playerCar05Prefab = GameObject.Find("PoliceCar105");
        this.playerCar06Prefab = GameObject.Find("PoliceCar106");
        this.playerCar07Prefab = GameObject.Find("PoliceCar107");
        this.playerCar08Prefab = GameObject.Find("PoliceCar108");
        // Value 0 selects the object named "PoliceCar1000".
        if (this.savedPlayer == 0)
        {
            // Every branch writes all nine states, so the result never depends on how the cars
            // were set before.
            this.playerCar00Prefab.SetActive(true);
            this.playerCar01Prefab.SetActive(false);
            this.playerCar02Prefab.SetActive(false);
            this.playerCar03Prefab.SetActive(false);
            this.playerCar04Prefab.SetActive(false);
            this.playerCar05Prefab.SetActive(false);
            this.playerCar06Prefab.SetActive(false);
            this.playerCar07Prefab.SetActive(false);
            this.playerCar08Prefab.SetActive(false);
        }
        else
        {
            // Value 1 selects "PoliceCar101" and turns the other eight off.
            if (this.savedPlayer == 1)
            {
                this.playerCar00Prefab.SetActive(false);
                this.playerCar01Prefab.SetActive(true);
                this.playerCar02Prefab.SetActive(false);
                this.playerCar03Prefab.SetActive(false);
                this.playerCar04Prefab.SetActive(false);
                this.playerCar05Prefab.SetActive(false);
                this.playerCar06Prefab.SetActive(false);
                this.playerCar07Prefab.SetActive(false);
                this.playerCar08Prefab.SetActive(false);
            }
            else
            {
                // Value 2 selects "PoliceCar102".
                if (this.savedPlayer == 2)
                {
                    this.playerCar00Prefab.SetActive(false);
                    this.playerCar01Prefab.SetActive(false);
                    this.playerCar02Prefab.SetActive(true);
                    this.playerCar03Prefab.SetActive(false);
                    this.playerCar04Prefab.SetActive(false);
                    this.playerCar05Prefab.SetActive(false);
                    this.playerCar06Prefab.SetActive(false);
                    this.playerCar07Prefab.SetActive(false);
                    this.playerCar08Prefab.SetActive(false);
                }
                else
                {
                    // Value 3 selects "PoliceCar103".
                    if (this.savedPlayer == 3)
                    {
                        this.playerCar00Prefab.SetActive(false);
                        this.playerCar01Prefab.SetActive(false);
                        this.playerCar02Prefab.SetActive(false);
                        this.playerCar03Prefab.SetActive(true);
                        this.playerCar04Prefab.SetActive(false);
                        this.playerCar05Prefab.SetActive(false);
                        this.playerCar06Prefab.SetActive(false);
                        this.playerCar07Prefab.SetActive(false);
                        this.playerCar08Prefab.SetActive(false);
                    }
                    else
                    {
                        // Value 4 selects "PoliceCar104".
                        if (this.savedPlayer == 4)
                        {
                            this.playerCar00Prefab.SetActive(false);
                            this.playerCar01Prefab.SetActive(false);
                            this.playerCar02Prefab.SetActive(false);
                            this.playerCar03Prefab.SetActive(false);
                            this.playerCar04Prefab.SetActive(true);
                            this.playerCar05Prefab.SetActive(false);
                            this.playerCar06Prefab.SetActive(false);
                            this.playerCar07Prefab.SetActive(false);
                            this.playerCar08Prefab.SetActive(false);
                        }
                        else
                        {
                            // Value 5 selects "PoliceCar105".
                            if (this.savedPlayer == 5)
                            {
                                this.playerCar00Prefab.SetActive(false);
                                this.playerCar01Prefab.SetActive(false);
                                this.playerCar02Prefab.SetActive(false);
                                this.playerCar03Prefab.SetActive(false);
                                this.playerCar04Prefab.SetActive(false);
                                this.playerCar05Prefab.SetActive(true);
                                this.playerCar06Prefab.SetActive(false);
                                this.playerCar07Prefab.SetActive(false);
                                this.playerCar08Prefab.SetActive(false);
                            }
                            else
                            {
                                // Value 6 selects "PoliceCar106".
                                if (this.savedPlayer == 6)
                                {
                                    this.playerCar00Prefab.SetActive(false);
                                    this.playerCar01Prefab.SetActive(false);
                                    this.playerCar02Prefab.SetActive(false);
                                    this.playerCar03Prefab.SetActive(false);
                                    this.playerCar04Prefab.SetActive(false);
                                    this.playerCar05Prefab.SetActive(false);
                                    this.playerCar06Prefab.SetActive(true);
                                    this.playerCar07Prefab.SetActive(false);
                                    this.playerCar08Prefab.SetActive(false);
                                }
                                else
                                {
                                    // Value 7 selects "PoliceCar107".
                                    if (this.savedPlayer == 7)
                                    {
                                        this.playerCar00Prefab.SetActive(false);
                                        this.playerCar01Prefab.SetActive(false);
                                        this.playerCar02Prefab.SetActive(false);
                                        this.playerCar03Prefab.SetActive(false);
                                        this.playerCar04Prefab.SetActive(false);
                                        this.playerCar05Prefab.SetActive(false);
                                        this.playerCar06Prefab.SetActive(false);
                                        this.playerCar07Prefab.SetActive(true);
                                        this.playerCar08Prefab.SetActive(false);
                                    }
                                    else
                                    {
                                        // Value 8 selects "PoliceCar108". Any other value, such as
                                        // 9 or -1, matches no branch, so all nine cars stay active
                                        // as they were found.
                                        if (this.savedPlayer == 8)
                                        {
                                            this.playerCar00Prefab.SetActive(false);
                                            this.playerCar01Prefab.SetActive(false);
                                            this.playerCar02Prefab.SetActive(false);
                                            this.playerCar03Prefab.SetActive(false);
                                            this.playerCar04Prefab.SetActive(false);
                                            this.playerCar05Prefab.SetActive(false);
                                            this.playerCar06Prefab.SetActive(false);
                                            this.playerCar07Prefab.SetActive(false);
                                            this.playerCar08Prefab.SetActive(true);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}
