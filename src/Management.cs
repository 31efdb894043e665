/*
 * Drives the store screen's popups and applies purchases reported through PlayerPrefs. Start
 * registers for "LockedGUIV", "RestoreTransactions" and "CancelInvok" notifications and starts two
 * polls: checkup reads the "VManagement" string and, when it changes, VManagement turns the
 * product id into "BoughtB"/"BoughtT" notifications or track unlocks, then sends "Vdelete" to the
 * GameObject. NoInt reads the "NoInt" preference to raise the connection box or load "StoreNew".
 * OnGUI draws up to three boxes from guiLockedFlag, noIntFlag and iapGui with fbGui, and
 * CancelInvok stops both polls.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public class Management : MonoBehaviour
{
	/// <summary>
	/// Track number posted with "BoughtT" after a package purchase; starts at 0 and is replaced
	/// only when "tempTrackNumber" exists, otherwise it keeps its last value.
	/// </summary>
	private int transactionNumber;
	/// <summary>
	/// receivedData is the latest "VManagement" value and receivedDataTemp the last one handed to
	/// VManagement; a value is processed only when they differ.
	/// </summary>
	private string receivedData = null;
	private string receivedDataTemp;
	private bool guiLockedFlag = false;
	private bool noIntFlag = false;
	
	/// <summary>
	/// The offer box needs both flags: iapGui comes from checkforInternet, fbGui is only ever set
	/// true, in Start.
	/// </summary>
	private bool iapGui;
	private bool fbGui;
	
	// Display settings for "more thumb" fonts for android-tablets, ipads, android-phones
	public GUISkin androidTab;
	public GUISkin androidPhone;
	public GUISkin iosTab;
	
	public virtual void  Start ()
	{
		
		guiLockedFlag = false;
		noIntFlag = false;
		
		NotificationCenter.DefaultCenter().AddObserver(this,"LockedGUIV");
		NotificationCenter.DefaultCenter().AddObserver(this,"RestoreTransactions");
		NotificationCenter.DefaultCenter().AddObserver(this,"CancelInvok");
		transactionNumber = 0;
		
		// A missing key reads as 0, so an absent "counter" counts as even; fbGui then stays true
		// for this component's life.
		if(PlayerPrefs.GetInt("counter")%2==0 && PlayerPrefs.GetInt("Track4")==1)
		fbGui = true;
		
		// checkup first runs after 1 second and then every 0.88 seconds; NoInt runs every second.
		InvokeRepeating("checkup",1,0.88f);
		InvokeRepeating("NoInt",1,1);
		checkforInternet();
	
	}
	
	public virtual void OnGUI(){

		// Skin by width: 480 or less uses androidPhone, above 480 up to 1024 uses androidTab,
		// above 1024 uses iosTab; an 800-pixel screen gets androidTab.
		if (Screen.width > 480 && Screen.width <= 1024){
			GUI.skin = androidTab;
		}else if(Screen.width > 1024){
			GUI.skin = iosTab;	
		}else{
		GUI.skin = androidPhone;	
		}
		
		if (guiLockedFlag == true)
		{
			// The box spans the middle three quarters of the width from 40% of the height; on
			// 1024x768 it is 768 by 192 at (128, 307.2). All three boxes share this rectangle, so
			// later ones draw over earlier ones.
			GUI.Box(new Rect (Screen.width/4f/2f, Screen.height/2.5f, Screen.width/4f*3f, Screen.height/4f), "To access this level\nyou need to complete or Buy the previous level");
			
			if (GUI.Button (new Rect(Screen.width/100f*42.6f,Screen.height/100f*53.42857f,Screen.width/100f*15f,Screen.height/100f*11.428572f), "Close"))
			{
			guiLockedFlag = false;
			}
		}
		
		if (noIntFlag == true)
		{
			
			GUI.Box(new Rect (Screen.width/4f/2f, Screen.height/2.5f, Screen.width/4f*3f, Screen.height/4f), "\nUnable to connect to the iTunes Store");
			
			if (GUI.Button (new Rect(Screen.width/100f*42.6f,Screen.height/100f*53.42857f,Screen.width/100f*15f,Screen.height/100f*11.428572f), "Close"))
			{
			noIntFlag = false;
			// Closing the connection box re-checks reachability, which may raise the offer box.
			checkforInternet();
			}
		}
		if (iapGui==true && fbGui== true)
		{
			GUI.Box(new Rect (Screen.width/4f/2f, Screen.height/2.5f, Screen.width/4f*3f, Screen.height/4f), "Get FREE access to Level 11 to 15 !\nSimply Like us on Facebook");
			
			// Unlocks tracks 11 to 15, selects 11 and sets "NoInt" to 28 so a later NoInt run
			// waits 4 seconds and loads "StoreNew"; it then hides the offer, opens the page and
			// posts "BoughtT" with 11.
			if (GUI.Button (new Rect(Screen.width/100f*20f,Screen.height/100f*53.42857f,Screen.width/100f*40f,Screen.height/100f*11.428572f), "Like our Facebook page"))
			{
			PlayerPrefs.SetInt("Track11",1);
			PlayerPrefs.SetInt("Track12",1);
			PlayerPrefs.SetInt("Track13",1);
			PlayerPrefs.SetInt("Track14",1);
			PlayerPrefs.SetInt("Track15",1);
				
			PlayerPrefs.SetInt("TrackSelected",11);	
			PlayerPrefs.SetInt ("NoInt",28);
			PlayerPrefs.Save ();
			
			iapGui= false;
			Application.OpenURL("http://www.facebook.com/pages/Example-Page/100000000000000");
			
			NotificationCenter.DefaultCenter().PostNotification(this,"BoughtT",11);	
		}
			
		// Only hides the offer; a later checkforInternet call can show it again.
		if (GUI.Button (new Rect(Screen.width/100f*65f,Screen.height/100f*53.42857f,Screen.width/100f*15f,Screen.height/100f*11.428572f), "Close"))
		{
		iapGui = false;	
		}	
		}
		
		
	}//onGui
	
	
	public virtual void  checkforInternet ()
	{
		// With carrier or local network reachability, iapGui becomes true only when "Track11" is
		// absent and false when it equals 1; any other stored value leaves iapGui unchanged.
		// Without reachability it becomes false.
		if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork) {
			if (PlayerPrefs.HasKey("Track11")) {
			if (PlayerPrefs.GetInt("Track11")==1)
			iapGui = false;
			}
			else 
			iapGui = true;
		}
		else if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork) {
			if (PlayerPrefs.HasKey("Track11")) {
			if (PlayerPrefs.GetInt("Track11")==1)
			iapGui = false;
			}
			else 
			iapGui = true;
		}
		else
		{
		iapGui = false;	
		}
	}
	
	public virtual IEnumerator  NoInt ()
	{
		// "NoInt" equal to 4 shows the connection box and 28 reloads "StoreNew" after 4 seconds;
		// both reset it to 0, and any other value does nothing.
		if (PlayerPrefs.GetInt("NoInt")==4){
		noIntFlag = true;
		PlayerPrefs.SetInt ("NoInt",0);
		PlayerPrefs.Save ();
		
		}
		else if(PlayerPrefs.GetInt("NoInt")==28){
		yield return new WaitForSeconds (4);
		Application.LoadLevel("StoreNew");
		PlayerPrefs.SetInt ("NoInt",0);
		PlayerPrefs.Save ();
		}
		
		yield return null;
	}
	
	public virtual void LockedGUIV ()
	{
		guiLockedFlag = true;
	}
	
	public virtual void  CancelInvok ()
	{
		// The argument-less CancelInvoke stops every pending Invoke on this behaviour, ending both
		// the checkup and NoInt polls.
		CancelInvoke("checkup");
		CancelInvoke();
		
	}
	
	
	// Polling
	public virtual void  checkup ()
	{
		 receivedData = PlayerPrefs.GetString("VManagement");
	
		if (receivedData != null && receivedData != receivedDataTemp)
		{
		// receivedDataTemp is updated after starting, and VManagement later clears only
		// receivedData, so the same id is not handled again until the stored string changes.
		StartCoroutine(VManagement(receivedData));
		receivedDataTemp = receivedData;
		}
	}

	
	public virtual void  RestoreTransactions ()
	{
		// RequireReceiver makes Unity log an error if no component on this GameObject handles the
		// message.
		gameObject.SendMessage("VCheck",SendMessageOptions.RequireReceiver);
		gameObject.SendMessage("RestoreTransactions",SendMessageOptions.RequireReceiver);
	}
	
	public virtual IEnumerator  VManagement (string productId)
	{
		
		
		// The ids are tested one by one rather than as else-if; single bike and track ids post
		// "BoughtB" or "BoughtT" with a fixed number, e.g. the track7 id posts "BoughtT" with 7.
		if (productId == "com.chili.bikergame.coolbike")
		NotificationCenter.DefaultCenter().PostNotification(this,"BoughtB",5);
		
		if (productId == "com.chili.bikergame.superbike")
		NotificationCenter.DefaultCenter().PostNotification(this,"BoughtB",6);
		
		if (productId == "com.chili.bikergame.track2")
		NotificationCenter.DefaultCenter().PostNotification(this,"BoughtT",2);
		
		if (productId == "com.chili.bikergame.track3")
		NotificationCenter.DefaultCenter().PostNotification(this,"BoughtT",3);
		
		if (productId == "com.chili.bikergame.track4")
		NotificationCenter.DefaultCenter().PostNotification(this,"BoughtT",4);
		
		if (productId == "com.chili.bikergame.track5")
		NotificationCenter.DefaultCenter().PostNotification(this,"BoughtT",5);
		
		if (productId == "com.chili.bikergame.track6")
		NotificationCenter.DefaultCenter().PostNotification(this,"BoughtT",6);
		
		if (productId == "com.chili.bikergame.track7")
		NotificationCenter.DefaultCenter().PostNotification(this,"BoughtT",7);
		
		if (productId == "com.chili.bikergame.track8")
		NotificationCenter.DefaultCenter().PostNotification(this,"BoughtT",8);
		
		if (productId == "com.chili.bikergame.track9")
		NotificationCenter.DefaultCenter().PostNotification(this,"BoughtT",9);
		
		if (productId == "com.chili.bikergame.track10")
		NotificationCenter.DefaultCenter().PostNotification(this,"BoughtT",10);
		
		// Each package unlocks five tracks and selects the first, e.g. package2 unlocks Track16 to
		// Track20 and selects 16, then posts "BoughtT" with transactionNumber after 0.1 seconds.
		if (productId == "com.chili.bikergame.package1")
		{
		if (PlayerPrefs.HasKey("tempTrackNumber")){
		transactionNumber = PlayerPrefs.GetInt("tempTrackNumber");
		}
		
		PlayerPrefs.SetInt("Track11",1);
		PlayerPrefs.SetInt("Track12",1);
		PlayerPrefs.SetInt("Track13",1);
		PlayerPrefs.SetInt("Track14",1);
		PlayerPrefs.SetInt("Track15",1);
		PlayerPrefs.SetInt("TrackSelected",11);	
		PlayerPrefs.Save();
		yield return new WaitForSeconds(0.1f);
		
		NotificationCenter.DefaultCenter().PostNotification(this,"BoughtT",transactionNumber);
		}
		
		if (productId == "com.chili.bikergame.package2")
		{
		if (PlayerPrefs.HasKey("tempTrackNumber")){
		transactionNumber = PlayerPrefs.GetInt("tempTrackNumber");
		}
		
		PlayerPrefs.SetInt("Track16",1);
		PlayerPrefs.SetInt("Track17",1);
		PlayerPrefs.SetInt("Track18",1);
		PlayerPrefs.SetInt("Track19",1);
		PlayerPrefs.SetInt("Track20",1);	
		PlayerPrefs.SetInt("TrackSelected",16);
		PlayerPrefs.Save();
		yield return new WaitForSeconds(0.1f);
		
		NotificationCenter.DefaultCenter().PostNotification(this,"BoughtT",transactionNumber);
		}
		
		if (productId == "com.chili.bikergame.package3")
		{
		if (PlayerPrefs.HasKey("tempTrackNumber")){
		transactionNumber = PlayerPrefs.GetInt("tempTrackNumber");
		}

		PlayerPrefs.SetInt("Track21",1);
		PlayerPrefs.SetInt("Track22",1);
		PlayerPrefs.SetInt("Track23",1);
		PlayerPrefs.SetInt("Track24",1);
		PlayerPrefs.SetInt("Track25",1);	
		PlayerPrefs.SetInt("TrackSelected",21);
		PlayerPrefs.Save();
		yield return new WaitForSeconds(0.1f);
		
		NotificationCenter.DefaultCenter().PostNotification(this,"BoughtT",transactionNumber);
		}
		
		if (productId == "com.chili.bikergame.package4")
		{
		if (PlayerPrefs.HasKey("tempTrackNumber")){
		transactionNumber = PlayerPrefs.GetInt("tempTrackNumber");
		}

		PlayerPrefs.SetInt("Track26",1);
		PlayerPrefs.SetInt("Track27",1);
		PlayerPrefs.SetInt("Track28",1);
		PlayerPrefs.SetInt("Track29",1);
		PlayerPrefs.SetInt("Track30",1);
		PlayerPrefs.SetInt("TrackSelected",26);
		PlayerPrefs.Save();
		yield return new WaitForSeconds(0.1f);
		
		NotificationCenter.DefaultCenter().PostNotification(this,"BoughtT",transactionNumber);
		}
		
		// Unlocks Track2 through Track30 plus Track91; each "TrackBought" write replaces the last,
		// so the key ends holding 91.
		if (productId == "com.chili.bikergame.track91")
		{
		PlayerPrefs.SetInt("Track2",1);
		PlayerPrefs.SetInt("Track3",1);
		PlayerPrefs.SetInt("Track4",1);
		PlayerPrefs.SetInt("Track5",1);
		PlayerPrefs.SetInt("Track6",1);
		PlayerPrefs.SetInt("Track7",1);
		PlayerPrefs.SetInt("Track8",1);
		PlayerPrefs.SetInt("Track9",1);
		PlayerPrefs.SetInt("Track10",1);
		
		PlayerPrefs.SetInt("Track11",1);
		PlayerPrefs.SetInt("Track12",1);
		PlayerPrefs.SetInt("Track13",1);
		PlayerPrefs.SetInt("Track14",1);
		PlayerPrefs.SetInt("Track15",1);
		
		PlayerPrefs.SetInt("Track16",1);
		PlayerPrefs.SetInt("Track17",1);
		PlayerPrefs.SetInt("Track18",1);
		PlayerPrefs.SetInt("Track19",1);
		PlayerPrefs.SetInt("Track20",1);
		
		PlayerPrefs.SetInt("Track21",1);
		PlayerPrefs.SetInt("Track22",1);
		PlayerPrefs.SetInt("Track23",1);
		PlayerPrefs.SetInt("Track24",1);
		PlayerPrefs.SetInt("Track25",1);
		
		PlayerPrefs.SetInt("Track26",1);
		PlayerPrefs.SetInt("Track27",1);
		PlayerPrefs.SetInt("Track28",1);
		PlayerPrefs.SetInt("Track29",1);
		PlayerPrefs.SetInt("Track30",1);
		
		PlayerPrefs.SetInt("Track91",1);	
		
		PlayerPrefs.SetInt("TrackBought",1);
		PlayerPrefs.SetInt("TrackBought",2);
		PlayerPrefs.SetInt("TrackBought",3);
		PlayerPrefs.SetInt("TrackBought",4);
		PlayerPrefs.SetInt("TrackBought",5);
		PlayerPrefs.SetInt("TrackBought",6);
		PlayerPrefs.SetInt("TrackBought",7);
		PlayerPrefs.SetInt("TrackBought",8);
		PlayerPrefs.SetInt("TrackBought",9);
		PlayerPrefs.SetInt("TrackBought",10);
		
		PlayerPrefs.SetInt("TrackBought",11);
		PlayerPrefs.SetInt("TrackBought",12);
		PlayerPrefs.SetInt("TrackBought",13);
		PlayerPrefs.SetInt("TrackBought",14);
		PlayerPrefs.SetInt("TrackBought",15);
		
		PlayerPrefs.SetInt("TrackBought",16);
		PlayerPrefs.SetInt("TrackBought",17);
		PlayerPrefs.SetInt("TrackBought",18);
		PlayerPrefs.SetInt("TrackBought",19);
		PlayerPrefs.SetInt("TrackBought",20);
		
		PlayerPrefs.SetInt("TrackBought",21);
		PlayerPrefs.SetInt("TrackBought",22);
		PlayerPrefs.SetInt("TrackBought",23);
		PlayerPrefs.SetInt("TrackBought",24);
		PlayerPrefs.SetInt("TrackBought",25);
		
		PlayerPrefs.SetInt("TrackBought",26);
		PlayerPrefs.SetInt("TrackBought",27);
		PlayerPrefs.SetInt("TrackBought",28);
		PlayerPrefs.SetInt("TrackBought",29);
		PlayerPrefs.SetInt("TrackBought",30);
		
		PlayerPrefs.SetInt("TrackBought",91);
		
		PlayerPrefs.Save();
		// After the 0.2 second wait and the scene load, execution continues to the shared tail
		// below.
		gameObject.SendMessage("Vdelete",SendMessageOptions.RequireReceiver);
		receivedData = null;

		yield return new WaitForSeconds(0.2f);
		Application.LoadLevel("StoreNew");
		
		}
		
		// Every path ends by sending "Vdelete" and clearing receivedData.
		gameObject.SendMessage("Vdelete",SendMessageOptions.RequireReceiver);
		receivedData = null;
	}
	
	public virtual void  Main ()
	{
	}
}
