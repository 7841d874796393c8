/*
 * Counts diamonds the car drives through and destroys each one. On reaching a checkpoint it
 * destroys the checkpoint and starts the level-completed coroutine on the gameHandle found on
 * All_scripts.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using ArabicSupport;

public class PlayerCar : MonoBehaviour
{
    public static int diamond_Count = 0;
private void Start()
    {
        // The count is static, so it is reset here on each Start.
        diamond_Count = 0;

        
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void OnTriggerEnter(Collider col)
    {
      if(col.gameObject.CompareTag("diamond"))
      {
          diamond_Count = diamond_Count + 1;
          // Destroying the diamond keeps it from being counted twice.
          Object.Destroy(col.gameObject);
        
      }
      else
      if(col.gameObject.CompareTag("CheckPoint"))
      {
          Object.Destroy(col.gameObject);
          GameObject allScripts = GameObject.Find("All_scripts");
          gameHandle handle = allScripts.GetComponent<gameHandle>();
          // Started by name, so gameHandle needs a coroutine named wait_LevelCompletedCanvas.
          handle.StartCoroutine("wait_LevelCompletedCanvas");
      }
    }


    public void OnTriggerExit(Collider other)
    {
        if(other.gameObject.CompareTag("diamond"))
        {

        }
    }
}
