/*
 * Shows one track button as a half-transparent GUI texture that fades in, slides sideways to a
 * target x and fades out, all driven by notifications. MoveBackTrackI22 and MoveAheadTrackI22
 * store the target x and choose a fade. Update runs the fade each frame and, once fade-in ends,
 * calls Movement. Movement slides only while the count received through CountT differs from h, the
 * count at which the last slide finished. The image shows unlocked only while the "Track21"
 * preference equals 1, rechecked on a timer.
 */
using UnityEngine;

[System.Serializable]
public class Track22 : MonoBehaviour
{
		/// <summary>
		/// Target x from the latest move notification; 0 means hide the button.
		/// </summary>
		private float currentX;
		private bool MoveBackT = false;
		private bool MoveAheadT = false;
		private bool m_bMove = false;
		/// <summary>
		/// Last x written by Movement, compared with currentX to decide whether to keep sliding.
		/// </summary>
		private float moveT;
		private int count = 0;
		/// <summary>
		/// Count at which the last slide finished; Movement moves only while count differs from it.
		/// </summary>
		private int h = 1;
		private float StartM;
	
		public Texture2D unlocked; 
		public Texture2D locked; 
	
		public new void Start () 
		{
		NotificationCenter.DefaultCenter ().AddObserver(this, "MoveBackTrackI22");
		NotificationCenter.DefaultCenter ().AddObserver(this, "MoveAheadTrackI22");
		NotificationCenter.DefaultCenter ().AddObserver(this, "CountT");
		// Positioning runs before moveT reads pixelInset.x, so the first slide starts from the
		// screen-scaled x.
		TexturePosition ();
		h = 1;
		currentX = 0;
		moveT = guiTexture.pixelInset.x;
		// Starts hidden; only a move notification with a positive x enables it.
		guiTexture.enabled = false;
		LockedImage ();
		// Rechecks the lock after 1 second and then every 1.1 seconds, so a change to the
		// preference shows without a restart.
		InvokeRepeating ("LockedImage", 1, 1.1f);
		}
	
		public new void Update () 
		{

		if (MoveBackT) 
		{	
			// Fades out at 0.5 alpha per second, so from 0.5 it takes about one second; at or
			// below 0 alpha is clamped to exactly 0 and the texture is disabled.
			if((guiTexture.color.a > 0))
			{
				float alpha = guiTexture.color.a - Time.deltaTime * 0.5f;
				Color colBack = guiTexture.color;
				colBack.a = alpha;
				guiTexture.color = colBack;
			}else if (guiTexture.color.a <= 0)
			{
				  MoveBackT = false;
				  int alpha = 0;
				  Color colBack = guiTexture.color;
				  colBack.a = alpha;
				  guiTexture.color = colBack;
				  guiTexture.enabled = false;
			}
		}
		if (MoveAheadT) 
		{	
			// Fades in to a ceiling of 0.5, then clamps to 0.5 and starts the slide, so movement
			// never begins before fade-in ends.
			if((guiTexture.color.a < 0.5f))
			{
				float alpha = guiTexture.color.a + Time.deltaTime * 0.5f;
				Color colBack = guiTexture.color;
				colBack.a = alpha;
				guiTexture.color = colBack;
			}else if (guiTexture.color.a >= 0.5f)
			{
				float alpha = 0.5f;
				Color colAhead = guiTexture.color;
				colAhead.a = alpha;
				guiTexture.color = colAhead;
				m_bMove = true;
				MoveAheadT = false;
			}
		}
		if (m_bMove) 
		{
			Movement();
		}	
		}

		// Updates Image of Buttons Locked/Unlocked
		public void LockedImage()
		{
			// GetInt returns 0 for a missing key, so the button stays locked until Track21 is
			// stored as 1.
			if (PlayerPrefs.GetInt("Track21") == 1) 
			{	
				guiTexture.texture = unlocked;
			}
			else 
			{
				guiTexture.texture = locked;
			}
		}

		public void TexturePosition()
		{
			// x is 100 − 13.671875 − 20 = 66.328125% of the width; at 1024 wide that is 1024 −
			// (140 + 204.8) = 679.2. Each field is written back on its own because pixelInset
			// hands out a copy of the Rect struct.
			float GraphicX = Screen.width - ((Screen.width / 100f * 13.671875f) + (Screen.width / 100f * 20f));
			Rect posA = guiTexture.pixelInset;
			posA.x = GraphicX;
			guiTexture.pixelInset = posA;
		
			// At 768 high, y comes to about 200 and the height below to 153.6.
			float GraphicY = Screen.height / 100f * 26.041666f;
			Rect posB = guiTexture.pixelInset;
			posB.y = GraphicY;
			guiTexture.pixelInset = posB;
		
			float GraphicW = Screen.width / 100f * 20f;
			Rect posC = guiTexture.pixelInset;
			posC.width = GraphicW;
			guiTexture.pixelInset = posC;
		
			float GraphicH = Screen.height / 100f * 20f;
			Rect posD = guiTexture.pixelInset;
			posD.height = GraphicH;
			guiTexture.pixelInset = posD;
		}
	
  		public void MoveBackTrackI22 (Notification notification) 
		{ 
		bool flag = true;
		// The data is unboxed as float, so a value posted as another type, such as an int, throws
		// InvalidCastException.
		currentX = (float)(notification.data);
		// Zero hides, fading out only if anything is visible. A positive x shows: a disabled
		// texture is enabled at alpha 0 before fading in, while an enabled one just cancels any
		// fade-out. A negative x only updates currentX.
		if (currentX == 0) 
		{
			if (guiTexture.color.a > 0) 
			{
				MoveBackT = true;
				MoveAheadT = false;
			}
		} else if (currentX > 0)
		{
			if(guiTexture.enabled != flag)
			{
				guiTexture.enabled = true;
				float alpha = 0;
				Color colAhead = guiTexture.color;
				colAhead.a = alpha;
				guiTexture.color = colAhead;
				MoveAheadT = true;
			}else if(guiTexture.enabled == flag)
			{
				MoveAheadT = true;
				MoveBackT = false;
			}
		}
		}

  		public void MoveAheadTrackI22 (Notification notification) 
		{ 
		bool flag = true;
		// Handled exactly like MoveBackTrackI22, under a second notification name.
		currentX = (float)(notification.data);
		if (currentX == 0) {
			if (guiTexture.color.a > 0) 
			{
				MoveBackT = true;
				MoveAheadT = false;
			}
		} else if (currentX > 0)
		{
			if(guiTexture.enabled != flag)
			{
				guiTexture.enabled = true;
				float alpha = 0;
				Color colAhead = guiTexture.color;
				colAhead.a = alpha;
				guiTexture.color = colAhead;
				MoveAheadT = true;
			}else if(guiTexture.enabled == flag)
			{
				MoveAheadT = true;
				MoveBackT = false;
			}
		}
		}

		public void CountT (Notification notification)
		{
			// Unboxed as int; it is compared with h by Movement.
			count = (int)(notification.data);
		}
		
		public void Movement()
		{
			// Slides left at 250 pixels per second; with deltaTime 0.02 that is 5 pixels a frame.
			// Once moveT reaches or passes currentX, x snaps to currentX, the slide stops and h
			// takes the new count, so repeating the same count will not move it again. If the
			// target already lies to the right, it snaps at once.
			if (count > h) // Amount of stages was increased
			{
				if(moveT > currentX)
				{
					float xPos = guiTexture.pixelInset.x - Time.deltaTime * 250;
					Rect m_theTexturePosM = guiTexture.pixelInset;
					m_theTexturePosM.x = xPos;
					guiTexture.pixelInset = m_theTexturePosM;
					moveT = guiTexture.pixelInset.x;	
				}else if(moveT <= currentX)
				{
					float xPos = currentX;
					Rect m_theTexturePosM = guiTexture.pixelInset;
					m_theTexturePosM.x = xPos;
					guiTexture.pixelInset = m_theTexturePosM;
					m_bMove = false;	
					moveT = currentX;
					h = count;
				}
			}else if(count < h) // Amount of stages was decreased
			{
				// Mirror of the case above: slides right until reaching currentX, then snaps and
				// records the count.
				if(moveT < currentX)
				{
					float xPos = guiTexture.pixelInset.x + Time.deltaTime * 250;
					Rect m_theTexturePosM = guiTexture.pixelInset;
					m_theTexturePosM.x = xPos;
					guiTexture.pixelInset = m_theTexturePosM;
					moveT = guiTexture.pixelInset.x;
				}else if(moveT >= currentX)
				{
					float xPos = currentX;
					Rect m_theTexturePosM = guiTexture.pixelInset;
					m_theTexturePosM.x = xPos;
					guiTexture.pixelInset = m_theTexturePosM;
					m_bMove = false;
					moveT = currentX;
					h = count;
				}
			}else if(count == h)
			{
				// Unchanged count: the slide is dropped and x stays where it is.
				m_bMove = false;	
			}
		}
}
