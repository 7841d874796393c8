/*
 * Turns this object into a trigger zone for the car named AI_Car_1. While a Player or mainPlayer
 * collider is inside, it clears the Car1.IsRunnable flag and brakes the car's rear wheels. Leaving
 * the zone sets the flag again.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class Car1Acc : MonoBehaviour
{
    GameObject MyParent;
    Car1 PC;

    // Start is called before the first frame update
    void Start()
    {
     
      // Looked up once by scene name; if nothing is named AI_Car_1, the next line throws.
      MyParent = GameObject.Find("AI_Car_1");
      PC = MyParent.GetComponent<Car1>();
    }


    private void OnTriggerEnter(Collider other)
    {
      if(other.tag == "Player")
      {
        // IsRunnable is static, so this affects every Car1.
        Car1.IsRunnable = false;
        
        // Rear wheels only: brake 100, motor 0. Exit leaves these torques as set.
        PC.RearLeftWheel.brakeTorque = 100;
        PC.RearRightWheel.brakeTorque = 100;
        PC.RearLeftWheel.motorTorque = 0;
        PC.RearRightWheel.motorTorque = 0;

      }

      if(other.tag == "mainPlayer")
      {
        Car1.IsRunnable = false;
        // Only mainPlayer marks the car as ahead; exit clears it.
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
