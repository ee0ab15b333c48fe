using UnityEngine;
using UnityEngine.UI;

public class ArrowTarget : MonoBehaviour
{
    
    public GameObject masinaInfractor; //declare a variable that will hold our game object reference
    public Transform masinaInfractorTransform;
    public GameObject arrowObject;
    public Transform arrowObjectTransform;

    private GameplayController gameScript;

    void Awake()
    {
        //"Link" the GameObject 'masinaInfractor' with the actual enemy subject.
        masinaInfractor = GameObject.FindGameObjectWithTag("EnemyCar");
        masinaInfractorTransform = GameObject.FindGameObjectWithTag("EnemyCar").GetComponent<Transform>();

        //"Link" the GameObject 'arrowObject' with ArrowGameObject subject.
        arrowObject = GameObject.Find("ArrowGameObject");
        arrowObjectTransform = GameObject.Find("ArrowGameObject").GetComponent<Transform>();

        //Setup Game Script
        gameScript = GameObject.FindGameObjectWithTag("game").GetComponent<GameplayController>();
    }

    void Start() 
    { 
        //Enable the enemy object
        masinaInfractor.SetActive(true);

    }

    void Update()
    {
        //the arrow always look at the position of masinaInfractor.
        arrowObjectTransform.LookAt(masinaInfractorTransform);
       
    }

    void Main()
    {

    }
}
