/*
 * Loads the StoreNew2 scene as soon as this component starts.
 */
using UnityEngine;

public class OnlyMe : MonoBehaviour  
{

	
public void Start () 
		{
		Application.LoadLevel("StoreNew2");
		}

public void Main ()
		{
			
		}
}
