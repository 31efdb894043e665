//NOTIFICATION CENTER BASED

using UnityEngine;

[System.Serializable]

public class GetSpeedBig : MonoBehaviour {
	
	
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
		
	public void GetSp (Notification aCE){
	
		// Flooring rounds toward negative infinity, so 88.6 shows 88; data that is not a boxed
		// float makes the unboxing cast throw.
		speedValue = Mathf.FloorToInt((float)aCE.data);
		
		speedText = speedValue.ToString();
		
	}
	 
	public void  TexturePosition () {
		 
		// Survives only on screens wider than 1024 pixels other than 1136, the widths GetSpeed and
		// GetSpeedSmaller leave uncovered, so on any width exactly one of the three labels stays.
		if (Screen.width == 1136){
			
			guiText.enabled = false;
			
			Destroy(this.gameObject);
	
			}
		else if (Screen.width > 1024){
			
			guiText.enabled = true;
			}
		
		else {
			
			guiText.enabled = false;
			
			Destroy(this.gameObject);
	
			}
		 
		// Integer division: width 1280 gives 12 times 11, 132, so x is 1148; height 800 gives 8
		// times 4, so y is 768.
		int xPosPos = Screen.width - Screen.width /100 *11; // pixels from left
		Vector2 offset = guiText.pixelOffset;
		offset.x = xPosPos;
		guiText.pixelOffset = offset;
		
		int yPosPos = Screen.height - Screen.height /100 * 4; // pixels from bottom
		offset = guiText.pixelOffset;
		offset.y = yPosPos;
		guiText.pixelOffset = offset; 
		
		 }
		 
		 public void PauseSession (){
		 
		isRunning = false;
		
		speedText = "0";
		
		guiText.text = speedText;
	
	}
		
	public void ResumePauseSession (){
		
		isRunning = true;
		
	}
	
	/// <summary>
	/// Writes "0" directly, since Update no longer overwrites the label once isRunning is false.
	/// </summary>
	public void FinishedLevel (){
		
		isRunning = false;
		
		speedText = "0";
		
		guiText.text = speedText;
		
	}
	
}
