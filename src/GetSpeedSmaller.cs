//NOTIFICATION CENTER BASED

using UnityEngine;

[System.Serializable]

public class GetSpeedSmaller : MonoBehaviour {
	
	
	private int speedValue;
	
	private string speedText;
	
	private bool isRunning = true;
	
	// Use this for initialization
	
	public void Start () {
			
		guiText.material.color = Color.white;
		
		 TexturePosition ();
		 
		isRunning = true;
		
		NotificationCenter.DefaultCenter().AddObserver(this, "GetSp");
		
		NotificationCenter.DefaultCenter().AddObserver(this, "PauseSession");
		
		NotificationCenter.DefaultCenter().AddObserver(this, "ResumePauseSession");
		
		NotificationCenter.DefaultCenter().AddObserver(this, "FinishedLevel");
}

	public void Update (){
			
		if(isRunning)
		
		guiText.text = speedText;
	
	}
		
	public void GetSp (Notification sSp){
	
		speedValue = Mathf.FloorToInt((float)sSp.data);
		
		speedText = speedValue.ToString();
		
	}
	 
	public void  TexturePosition () {
		 
		// Kept only on screens 480 pixels wide or less; wider screens destroy the object, deferred
		// to the end of the frame, so the offset lines still run.
		if (Screen.width > 480){
			
			guiText.enabled = false;
			
			Destroy(this.gameObject);
	
			}
		else {
			
			guiText.enabled = true;
			
	
			}
		 
		// With integer division a 480 by 320 screen gives 4 times 12, 48, so x is 432, and 3 times
		// 4, 12, so y is 308.
		int xPosPos = Screen.width - Screen.width /100 * 12; // pixels from left
		Vector2 offset = guiText.pixelOffset;
		offset.x = xPosPos;
		guiText.pixelOffset = offset;
		
		int yPosPos = Screen.height - Screen.height /100 * 4; // pixels from bottom
		offset = guiText.pixelOffset;
		offset.y = yPosPos;
		guiText.pixelOffset = offset; 
		
		 }
		 
		 /// <summary>
		 /// Writes "0" to the label at once because Update stops copying speedText while isRunning
		 /// is false.
		 /// </summary>
		 public void PauseSession (){
		 
		isRunning = false;
		
		speedText = "0";
		
		guiText.text = speedText;
	
	}
		
	/// <summary>
	/// speedText still holds "0" here, so the label shows 0 until the next GetSp.
	/// </summary>
	public void ResumePauseSession (){
		
		isRunning = true;
		
	}
	
	public void FinishedLevel (){
		
		isRunning = false;
		
		speedText = "0";
		
		guiText.text = speedText;
		
	}
	
}
