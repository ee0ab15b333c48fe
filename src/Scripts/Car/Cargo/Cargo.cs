/*
 * Component with no behaviour beyond an empty Main.
 */
using UnityEngine;
using UnityEngine.UI;

public class Cargo : MonoBehaviour
{

    void Main()
    {

    }
}
