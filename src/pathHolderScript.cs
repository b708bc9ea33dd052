/*
 * Collects the child transforms, in hierarchy order and without this object's own transform, as
 * path_objs. It rebuilds that list on every gizmo draw, then draws a line between each consecutive
 * pair and a small sphere at every point but the first.
 */
using System.Collections.Generic;
using UnityEngine;

public class pathHolderScript : MonoBehaviour
{
	Transform[] theArray ;
	public Color rayColor= Color.white;
	 public List <Transform> path_objs=new List<Transform>();
	
	void OnDrawGizmos()
	{
		Gizmos.color = rayColor;
		theArray = GetComponentsInChildren<Transform>();
		path_objs.Clear();
		foreach (Transform path in theArray)
		{
			if(path != this.transform)
			{
				path_objs.Add(path);
			}
		}
		
		for(int i=0 ; i<path_objs.Count;i++)
		{
			
			 Vector3 temp=path_objs[i].position;
			if(i>0)
			{
				 Vector3 previous=path_objs[i-1].position;
				 Gizmos.DrawLine(previous,temp);
				 Gizmos.DrawWireSphere(temp,0.3f);
			}
		}
	}
}
