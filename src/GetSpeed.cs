//NOTIFICATION CENTER BASED

using UnityEngine;

[System.Serializable]

public class GetSpeed : MonoBehaviour {
	
	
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
			
		// While running, the last text built by GetSp is copied to the label every frame; pausing
		// stops this so the "0" written there stays shown.
		if(isRunning)
		
		guiText.text = speedText;
	
	}
		
	public void GetSp (Notification sSp){
	
		// data must hold a boxed float or the cast throws; the value is floored, so 57.9 shows as
		// 57 and -0.5 as -1.
		speedValue = Mathf.FloorToInt((float)sSp.data);
		
		speedText = speedValue.ToString();
		
	}
		
		
	
	 public void  TexturePosition () {
		 
		// Kept on 1136-pixel-wide screens and widths 481 through 1024; on any other width the
		// object is destroyed, which takes effect after the frame, so the offset code below still
		// runs.
		if (Screen.width == 1136){
			
			guiText.enabled = true;
	
			}
		
		else if (Screen.width > 480 && Screen.width <= 1024){
			
			guiText.enabled = true;
	
			}
		
		else {
			
			guiText.enabled = false;
			
			Destroy(this.gameObject);
	
			}
		 
		// Integer division: width 1024 gives 1024/100 = 10, times 12 is 120, so x is 904; height
		// 768 gives 7 times 4, so y is 740.
		int xPosPos = Screen.width - Screen.width /100 * 12; // pixels from left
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
		
	/// <summary>
	/// Only restarts the per-frame copy; the label keeps "0" until GetSp next updates speedText.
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
