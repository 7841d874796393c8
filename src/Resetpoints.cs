/*
 * Draws the route in the editor: on every gizmo pass it re-collects the child transforms in
 * hierarchy order and links them with lines.
 */
using UnityEngine;
using System.Collections.Generic;

public class Resetpoints : MonoBehaviour {

	List<Transform> path;
	private Color rayColor = Color.white;
	
	
	
	#region Functions
	void OnDrawGizmos(){
		Gizmos.color = rayColor;
		
		Transform[] pathTransform = GetComponentsInChildren<Transform>();
		path = new List<Transform>();
		
		
		foreach(Transform path1 in pathTransform){
			if(path1 != transform){
				path.Add(path1);
			}
		}
		
		for(int i = 0; i < path.Count; i++){
			Vector3 position = path[i].position;
			// The first point gets no sphere, and the last point is not linked back to the first.
			if(i > 0){
				Vector3 previous = path[i-1].position;
				Gizmos.DrawLine(previous, position);
				Gizmos.DrawWireSphere(position, 0.1f);
			}
		}
	}
	#endregion
}
