/*
 * Spins the attached object about the world up axis at a steady rate while rotate1 is true.
 */
using UnityEngine;

public class gunRotation : MonoBehaviour {
    //rotation tow Side	
    public float rotationDegreesPerSecond=10;
    public float rotationDegreesAmount=20;
    private float totalRotation = 10f;
    private float degreesPerSecond = 20.0f;

    public bool rotate1=true;
	// Use this for initialization
	void Start () {
         // Resets time scale so Time.deltaTime is not zero if an earlier scene paused the game.
         Time.timeScale = 1f;
	
	}
	
	// Update is called once per frame
	void Update () {
        
        if (rotate1==true)
        {
            SwingOpen();
        }
	}
    void SwingOpen()
    {
        float currentYRotation = transform.rotation.eulerAngles.y;
        // Rebuilds the rotation from the Y angle alone, dropping any X or Z tilt.
        transform.rotation = Quaternion.AngleAxis(currentYRotation + Time.deltaTime* degreesPerSecond, Vector3.up);
        totalRotation += (Time.deltaTime* degreesPerSecond);
    }
}
