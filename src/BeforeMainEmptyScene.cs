/*
 * On start, frees assets nothing references any more, then immediately loads the "MainEmptyScene"
 * scene.
 */
using System;

[System.Serializable]
public class BeforeMainEmptyScene : UnityEngine.MonoBehaviour
{
	#region Methods
	
	public virtual void Start()
	{  
		UnityEngine.Resources.UnloadUnusedAssets();
        UnityEngine.Application.LoadLevel("MainEmptyScene");
	}
	
	#endregion
}
