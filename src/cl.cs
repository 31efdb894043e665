/*
 * Drives the button beside the bike selection, which either unlocks the shown bike through BuyBike
 * or confirms it as the chosen one. Each "BikeSelected" notification sets the bike number, reloads
 * the unlock flags from PlayerPrefs, recomputes Location and picks a texture. Touches over the
 * button follow Location: locked bikes get their PlayerPrefs key written, unlocked ones are saved
 * as chosen. The texture methods pick the normal, pressed or down image from the selected bike,
 * the chosen bike and the bikeone to bikefour flags.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof (GUITexture))] 

public class cl : MonoBehaviour {
	
	
	/// <summary>
	/// True when the bike in BikeSelection is unlocked, and it decides whether a touch chooses that
	/// bike or unlocks it. Only RefreshBikeSelected sets it.
	/// </summary>
	bool Location = false;
	
	int y =0;
	
	
	//Standard
	public Texture2D normal;
	public Texture2D next;
	public Texture2D down;
	public Texture2D back;
	//Locked
	public Texture2D lock_texture;
	public Texture2D lock_next;
	public Texture2D lock_down;
	public Texture2D lock_back;
	//Sound
	public AudioClip click;
	float soundLevel = 4.0f;	
	AudioSource audio;
	//Bike Selection Level
	int BikeSelection = 1;
	
	
	/// <summary>
	/// Unlock flags filled from PlayerPrefs by CheckPermission, and only ever set to true in this
	/// class.
	/// </summary>
	bool SelectableOne = true;
	bool SelectableTwo = false;
	bool SelectableThree = false;
	bool SelectableFour = false; 
	
	/// <summary>
	/// currentBike starts at 0 and changes only in BikeChosen, while SelectedBike comes from each
	/// BikeSelected notification. The down texture appears only when the two match.
	/// </summary>
	int currentBike;
	int SelectedBike;
	
	/// <summary>
	/// Set once a bike is refreshed while unlocked and never cleared here.
	/// </summary>
	bool bikeone;
	bool biketwo;
	bool bikethree;
	bool bikefour;
	
	private float s = 1.0f;
	public virtual void  Start (){
		guiTexture.enabled = true;
		
		// BikeSelection starts at 1, so unless it has already changed, the back texture is shown
		// first.
		if(BikeSelection == 1){
		
			guiTexture.texture = back;
		}
		
		if(BikeSelection ==  2){
			
			guiTexture.texture = lock_next;
		}
		
		if(BikeSelection == 3){
			
			guiTexture.texture = lock_next;
		}
		
		if(BikeSelection == 4){
			
			guiTexture.texture = lock_next;
		}
		
		
		audio =  (AudioSource)gameObject.AddComponent(typeof(AudioSource));
		
		audio.loop = false;
		audio.playOnAwake = false;
		audio.clip = click;
		audio.volume = soundLevel;
		
		
		TexturePosition();
		NotificationCenter.DefaultCenter().AddObserver(this,"BikeSelected");
		
		CheckPermission();
		
		// While SelectedBike is still 0, none of BikeSelectionUp's cases match, and the texture
		// stays as set above.
		BikeSelectionUp();
	}

	public virtual void  Update (){
		
		for (var i=0;i<Input.touchCount;i++){
			Touch touch = Input.GetTouch(i);
	
			if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position)){
				
						if(Location)
				BikeSelectionUp();
				
						// Touching a locked bike unlocks it at once. BuyBike sets Location, so the
						// Moved and Ended phases of the same touch take the unlocked branches, and
						// Ended then chooses the bike.
						if(!Location){
					
				guiTexture.texture = next;
				
				this.BuyBike();
					}
				
				audio.Play();
			}
			
			if (touch.phase == TouchPhase.Moved && guiTexture.HitTest(touch.position)){
				
							if(Location)				
				BikeSelectionDown();
							
							if(!Location)
				guiTexture.texture = lock_down;
			}
			
			if (touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position)){
				
				y++;
							if(Location){
				
				BikeChosen();
				BikeSelectionEnd();
				}
				
							if(!Location)
				guiTexture.texture = next;
			}
			}
	}
	
	public virtual void  BikeSelected ( Notification a ){
		
		// Both fields take the same value. The calls then reload the flags, recompute Location and
		// pick the texture, in that order because each step reads what the one before it set.
		BikeSelection = System.Convert.ToInt32(a.data);
		
		SelectedBike = System.Convert.ToInt32(a.data);
		
		CheckPermission();
		RefreshBikeSelected();
		CheckTexture();
		
	}

	public virtual void  TexturePosition (){
		
			
		// At 1280x720 integer division gives x 1004, y 504 (height/10*7), width 276 and height 77.
		var Width_Calculation = Screen.width - Screen.width/100*23;
    	guiTexture.pixelInset = new Rect(Width_Calculation, guiTexture.pixelInset.y, guiTexture.pixelInset.width, guiTexture.pixelInset.height);
    	
	    var Height_Calculation = Screen.height/10*7;
    	guiTexture.pixelInset = new Rect(guiTexture.pixelInset.x, Height_Calculation, guiTexture.pixelInset.width, guiTexture.pixelInset.height);
		
		var Scale_Y = Screen.width/100*23;
    	guiTexture.pixelInset = new Rect(guiTexture.pixelInset.x, guiTexture.pixelInset.y, Scale_Y, guiTexture.pixelInset.height);
    	
	    var Scale_X = Screen.height/100*11;
    	guiTexture.pixelInset = new Rect(guiTexture.pixelInset.x, guiTexture.pixelInset.y, guiTexture.pixelInset.width, Scale_X);

	}
	
	public virtual void  BuyBike (){
		
		
		// Bike numbers 1 to 4 each set their own PlayerPrefs key to 1, and any other number writes
		// nothing.
		if(BikeSelection == 1){
			
				PlayerPrefs.SetInt("BikeYellow",1);
			
				CheckPermission();
					RefreshBikeSelected();
		}
		
		if(BikeSelection == 2){
			
				PlayerPrefs.SetInt("BikeBlue",1);

				CheckPermission();
					RefreshBikeSelected();
		}
		
		if(BikeSelection == 3){
				
			PlayerPrefs.SetInt("BikeGreen",1);

				CheckPermission();
					RefreshBikeSelected();
		}
		
		if(BikeSelection == 4){

			PlayerPrefs.SetInt("BikeRed",1);

				CheckPermission();
					RefreshBikeSelected();
		}
	}

	public virtual void  CheckPermission (){
			
				if(PlayerPrefs.HasKey("BikeYellow") && PlayerPrefs.GetInt("BikeYellow")==1)
					SelectableOne = true;
					
				// A missing first key is written as 1 and the method runs again once. On that pass
				// the key exists, so SelectableOne becomes true and the recursion stops.
				if(!PlayerPrefs.HasKey("BikeYellow")){
					
								PlayerPrefs.SetInt("BikeYellow",1);
					
										CheckPermission();
					}
				
				if(PlayerPrefs.HasKey("BikeBlue") && PlayerPrefs.GetInt("BikeBlue")==1)
					SelectableTwo = true;
				
				if(PlayerPrefs.HasKey("BikeGreen") && PlayerPrefs.GetInt("BikeGreen")==1)
					SelectableThree = true;
				
				if(PlayerPrefs.HasKey("BikeRed") && PlayerPrefs.GetInt("BikeRed")==1)
					SelectableFour = true;

	}
	
	public virtual void  BikeChosen (){
		
				currentBike = BikeSelection;
		
				// Besides setting currentBike, this saves the number in PlayerPrefs under
				// "BikeChosen".
				PlayerPrefs.SetInt("BikeChosen",BikeSelection);
	}
	
	public virtual void  RefreshBikeSelected (){
		
		// Each else binds to the inner if, so Location is cleared only for a selected bike that is
		// locked. Numbers outside 1 to 4 leave it unchanged.
		if(BikeSelection == 1 )
									if(SelectableOne)
								{
									Location = true; 
									bikeone = true;  
								}
							else
								Location = false; 
	
		if(BikeSelection == 2 )
									if(SelectableTwo)
								{
									Location = true; 
									biketwo = true;
 								}	
							else
                                   Location = false; 
	
		if(BikeSelection == 3 )
									if(SelectableThree)
									
								{
									Location = true; 
									bikethree = true; 
								}
						  	else
                                    Location = false; 
	
		
		if(BikeSelection == 4 )
									if(SelectableFour)
		
								{
									Location = true; 
									bikefour = true;                      
								}
							else
                                    Location = false; 
	}
	
	public virtual void  BikeSelectionUp (){
		
		// Each else binds to its nearest if. Bike 1 shows down when it is both selected and chosen
		// with bikeone set, otherwise back. Bikes 2 to 4 follow the same rule with normal as the
		// fallback.
		if(SelectedBike == 1 )
		if(SelectedBike == currentBike )
			 if(bikeone)
				guiTexture.texture = down;
			  		else
					guiTexture.texture = back;
   		 			else
				guiTexture.texture = back;

			
			if(SelectedBike == 2 )
			if(SelectedBike == currentBike )
				if(biketwo)
				guiTexture.texture = down;
			  		else
					guiTexture.texture = normal;
					else
				guiTexture.texture = normal;
		

			if(SelectedBike == 3 )
			if(SelectedBike == currentBike )
				if(bikethree)
				guiTexture.texture = down;
			  		else
					guiTexture.texture = normal;
   		 			else
				guiTexture.texture = normal;
		
		
			if(SelectedBike == 4 )
			if(SelectedBike == currentBike )
				if(bikefour)
				guiTexture.texture = down;
			  		else
					guiTexture.texture = normal;
   		 			else
				guiTexture.texture = normal;
				
	}
	
	public virtual void  BikeSelectionDown (){
		
				
		// Pressed state: the chosen unlocked bike shows lock_next. Otherwise bike 1 shows
		// lock_back and bikes 2 to 4 show lock_texture.
		if(SelectedBike == 1 ) 
			if(SelectedBike == currentBike )
				if(bikeone)
				guiTexture.texture = lock_next;
			  		else
					guiTexture.texture = lock_back;
   		 			else
				guiTexture.texture = lock_back;

					
			if(SelectedBike == 2 )
				if(SelectedBike == currentBike )
						if(biketwo)
			guiTexture.texture = lock_next;
     			else
			guiTexture.texture = lock_texture; 
		 			else
						guiTexture.texture = lock_texture; 

		
			if(SelectedBike == 3 )
				if(SelectedBike == currentBike )
						if(bikethree)
			guiTexture.texture = lock_next;
   		 	else
			guiTexture.texture = lock_texture; 
		 			else
						guiTexture.texture = lock_texture; 
		
					
			if(SelectedBike == 4 )
				if(SelectedBike == currentBike )
						if(bikefour)
			guiTexture.texture = lock_next;
  		 	else
			guiTexture.texture = lock_texture; 
		 			else
						guiTexture.texture = lock_texture; 
					
	}
	
	public virtual void  BikeSelectionEnd (){
		
		// Same choice as BikeSelectionUp, made right after BikeChosen has set currentBike, so a
		// selected unlocked bike ends in the down texture.
		if(SelectedBike == 1 ) 
			if(SelectedBike == currentBike )
				if(bikeone)
				guiTexture.texture = down;
			  		else
					guiTexture.texture = back;
   		 			else
				guiTexture.texture = back;

					
			if(SelectedBike == 2 )
				if(SelectedBike == currentBike )
						if(biketwo)
			guiTexture.texture = down;
     			else
			guiTexture.texture = normal; 
		 			else
						guiTexture.texture = normal; 

		
			if(SelectedBike == 3 )
				if(SelectedBike == currentBike )
						if(bikethree)
			guiTexture.texture = down;
   		 	else
			guiTexture.texture = normal; 
		 			else
						guiTexture.texture = normal; 
		
					
			if(SelectedBike == 4 )
				if(SelectedBike == currentBike )
						if(bikefour)
			guiTexture.texture = down;
  		 	else
			guiTexture.texture = normal; 
		 			else
						guiTexture.texture = normal; 
				
	}
	
	public virtual void  CheckTexture (){
		
		// Unlocked bikes follow the BikeSelectionUp rules. Locked ones show back for bike 1 and
		// next for any other number.
		if(Location)
		{
		
			if(SelectedBike == 1 ) 
			if(SelectedBike == currentBike )
				if(bikeone)
			guiTexture.texture = down;
   		 			else
						guiTexture.texture = back;
		  	 			else
					guiTexture.texture = back;

					
			if(SelectedBike == 2 )
				if(SelectedBike == currentBike )
						if(biketwo)
			guiTexture.texture = down;
   		 			else
						guiTexture.texture = normal;
		 			else
						guiTexture.texture = normal;

		
			if(SelectedBike == 3 )
				if(SelectedBike == currentBike )
						if(bikethree)
			guiTexture.texture = down;
		  			else
						guiTexture.texture = normal;
		 			else
						guiTexture.texture = normal;
	
					
			if(SelectedBike == 4 )
				if(SelectedBike == currentBike )
						if(bikefour)
			guiTexture.texture = down;
   		 			else
						guiTexture.texture = normal;
		 			else
						guiTexture.texture = normal;
		}

			if(!Location)
				if(SelectedBike == 1)
			guiTexture.texture = back;
						else
			guiTexture.texture = next;
		
	}
}
