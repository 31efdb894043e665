/*
 * Drives one track button shown as a half-transparent GUI texture that fades in, slides to a
 * target x and fades out in answer to notifications. MoveBackTrackI23 and MoveAheadTrackI23 record
 * the target x and pick a fade. Update steps the fade every frame and hands over to Movement once
 * fade-in ends. Movement slides only while the count from CountT differs from h, the count of the
 * last finished slide, and on arrival posts "WorkingT". The texture shows unlocked only while the
 * "Track22" preference is 1.
 */
using UnityEngine;

[System.Serializable]
public class Track23 : MonoBehaviour
{
		/// <summary>
		/// Target x from the latest move notification; 0 asks for the button to be hidden.
		/// </summary>
		private float currentX;
		private bool MoveBackT = false;
		private bool MoveAheadT = false;
		private bool m_bMove = false;
		/// <summary>
		/// Tracks the x Movement last wrote, so each frame can tell whether the target was reached.
		/// </summary>
		private float moveT;
		private int count = 0;
		/// <summary>
		/// Count at which the previous slide ended; a slide runs only while count differs from it.
		/// </summary>
		private int h = 1;
		private float StartM;

		public Texture2D unlocked; 
		public Texture2D locked; 

		public new void Start () 
		{
				NotificationCenter.DefaultCenter ().AddObserver (this, "MoveBackTrackI23");
				NotificationCenter.DefaultCenter ().AddObserver (this, "MoveAheadTrackI23");
				NotificationCenter.DefaultCenter ().AddObserver (this, "CountT");
				// Positioning must come before moveT samples pixelInset.x, otherwise the slide
				// would start from the unscaled inset.
				TexturePosition ();
				h = 1;
				currentX = 0;
				moveT = guiTexture.pixelInset.x;
				// Hidden until a move notification with a positive x turns it on.
				guiTexture.enabled = false;
				LockedImage ();
				// Rechecks the lock one second after start and then once a second.
				InvokeRepeating ("LockedImage", 1, 1);

		}

		public new void Update () 
		{
			if (MoveBackT) 
			{	
				// Fades out at 0.5 alpha per second; when alpha reaches 0 it is pinned at 0 and
				// the texture disabled, ending the fade.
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
				// Fades in up to 0.5, about one second from zero, then pins alpha at 0.5 and arms
				// the slide.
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
			// A missing key reads as 0, so the button shows locked until Track22 is saved as 1.
			if (PlayerPrefs.GetInt("Track22") == 1) 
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
			// x sits at 66.328125% of the width (100 − 13.671875 − 20); for a 1024 wide screen
			// that is 679.2. Rect is a struct, so each edit is made on a copy and written back.
			float GraphicX = Screen.width - ((Screen.width / 100f * 13.671875f) + (Screen.width / 100f * 20f));
			Rect posA = guiTexture.pixelInset;
			posA.x = GraphicX;
			guiTexture.pixelInset = posA;
			
			// With 768 pixels of height, y is about 200 and the height 20%, 153.6.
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
	
  		public void MoveBackTrackI23 (Notification notification) 
		{ 
			bool flag = true;
			// Unboxed as float; a value posted as another type throws InvalidCastException.
			currentX = (float)(notification.data);
			// Zero fades out only if the button is visible. A positive x enables a disabled
			// texture at alpha 0 and fades it in, or for an enabled one just cancels fading out. A
			// negative x changes only currentX.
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

  		public void MoveAheadTrackI23 (Notification notification) 
		{ 
			bool flag = true;
			// Same logic as MoveBackTrackI23, reached through another notification name.
			currentX = (float)(notification.data);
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

		public void CountT (Notification notification)
		{
			// Unboxed as int; Movement compares it with h.
			count = (int)(notification.data);
		}
		
		public void Movement()
		{
			// Moves left 250 pixels per second, for example 5 pixels in a 0.02 second frame. Once
			// moveT is at or past currentX, x snaps to currentX, the slide ends and h takes count.
			// If the target is already to the right, the snap is immediate.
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
					// Sends the reached count as "WorkingT" only after a slide ends, never when
					// count already equalled h.
					NotificationCenter.DefaultCenter().PostNotification(this, "WorkingT", count);
				}
			}else if(count < h) // Amount of stages was decreased
			{
				// The reverse case: moves right until reaching currentX, then snaps, records the
				// count and posts the same notification.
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
					NotificationCenter.DefaultCenter().PostNotification(this, "WorkingT", count);
				}
			}else if(count == h)
			{
				// Count matches h, so no slide is needed and x is left alone.
				m_bMove = false;	
			}
		}
}
