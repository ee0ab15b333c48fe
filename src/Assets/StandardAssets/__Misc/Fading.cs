using UnityEngine;

//Fades the screen out (1) or in (-1) over time; alpha is how dark the screen is.
public class Fading : MonoBehaviour
{
    public float fadeSpeed = 0.8f;
    public float alpha = 1.0f;

    private int fadeDir = -1;

    void Update()
    {
        alpha = Mathf.Clamp(alpha + fadeDir * fadeSpeed * Time.deltaTime, 0, 1);
    }

    //Starts a fade and returns how long it takes.
    public float BeginFade(int direction)
    {
        fadeDir = direction;
        return 1 / fadeSpeed;
    }
}
