/*
 * Loads the LevelMenuA scene as soon as this component starts.
 */
using UnityEngine;

public class OnlyMeMainMenu : MonoBehaviour  
{

	
public void Start () 
		{
		Application.LoadLevel("LevelMenuA");
		}

public void Main ()
		{
			
		}
}
