/*
 * Gives the car named AI_Car_2 the same trigger zone, reading its Car1 component. A Player or
 * mainPlayer collider entering clears Car1.IsRunnable and brakes the rear wheels, and leaving sets
 * the flag again.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class Car2Acc : MonoBehaviour
{
    GameObject MyParent;
    Car1 PC;

    // Start is called before the first frame update
    void Start()
    {
     
      // A missing AI_Car_2 makes Find return null, so GetComponent throws.
      MyParent = GameObject.Find("AI_Car_2");
      PC = MyParent.GetComponent<Car1>();
    }


    private void OnTriggerEnter(Collider other)
    {
      if(other.tag == "Player")
      {
        // Being static, this flag is shared with AI_Car_1's zone, so either zone stops both.
        Car1.IsRunnable = false;
        PC.RearLeftWheel.brakeTorque = 100;
        PC.RearRightWheel.brakeTorque = 100;
        PC.RearLeftWheel.motorTorque = 0;
        PC.RearRightWheel.motorTorque = 0;

      }

      if(other.tag == "mainPlayer")
      {
        Car1.IsRunnable = false;
        // Only mainPlayer sets AheadPlayer, and exit clears it.
        PC.AheadPlayer = true;
        
        PC.RearLeftWheel.brakeTorque = 100;
        PC.RearRightWheel.brakeTorque = 100;
        PC.RearLeftWheel.motorTorque = 0;
        PC.RearRightWheel.motorTorque = 0;

      }
    }

    private void OnTriggerExit(Collider other)
    {
      if(other.tag == "Player")
      {
        Car1.IsRunnable = true;
      }

      if(other.tag == "mainPlayer")
      {
        Car1.IsRunnable = true;
        PC.AheadPlayer = false;
      }
    }
}
