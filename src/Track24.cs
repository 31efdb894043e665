/*
 * Runs one track button as a half-transparent GUI texture that fades in, slides sideways to a
 * target x and fades out as notifications arrive. MoveBackTrackI24 and MoveAheadTrackI24 save the
 * target x and choose the fade. Update advances the fade each frame and, after fade-in, calls
 * Movement. Movement slides only while the count from CountT differs from h, the count of the last
 * finished slide. The unlocked image appears only while the "Track23" preference equals 1.
 */
using UnityEngine;

[System.Serializable]
public class Track24 : MonoBehaviour
{
		/// <summary>
		/// Target x from the newest move notification; 0 means hide.
		/// </summary>
		private float currentX;
		private bool MoveBackT = false;
		private bool MoveAheadT = false;
		private bool m_bMove = false;
		/// <summary>
		/// x last written by Movement, checked against currentX each frame.
		/// </summary>
		private float moveT;
		private int count = 0;
		/// <summary>
		/// Count recorded when the previous slide finished; Movement acts only while count differs
		/// from it.
		/// </summary>
		private int h = 1;
		private float StartM;
	
		public Texture2D unlocked; 
		public Texture2D locked; 
	
		public new void Start () 
		{
		NotificationCenter.DefaultCenter ().AddObserver (this, "MoveBackTrackI24");
		NotificationCenter.DefaultCenter ().AddObserver (this, "MoveAheadTrackI24");
		NotificationCenter.DefaultCenter ().AddObserver (this, "CountT");
		// Runs before moveT copies pixelInset.x, so sliding starts from the screen-scaled
		// position.
		TexturePosition ();
		h = 1;
		currentX = 0;
		moveT = guiTexture.pixelInset.x;
		// Kept hidden until a move notification carries a positive x.
		guiTexture.enabled = false;
		LockedImage ();
		// Lock state is refreshed one second after start and every 1.1 seconds after that.
		InvokeRepeating ("LockedImage", 1, 1.1f);
		}

		public new void Update () 
	{
		if (MoveBackT) 
		{	
			// Alpha drops 0.5 per second; at or below 0 it is fixed to 0 and the texture turned
			// off.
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
			// Alpha climbs 0.5 per second to 0.5, about one second from zero, then is fixed at 0.5
			// and the slide begins.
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
			// GetInt gives 0 for an absent key, so the locked image shows until Track23 holds 1.
			if (PlayerPrefs.GetInt("Track23") == 1) 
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
			// Width share is 66.328125% (100 − 13.671875 − 20), so x is 679.2 at 1024 wide. Each
			// Rect edit is made on a copy of the struct and assigned back.
			float GraphicX = Screen.width - ((Screen.width / 100f * 13.671875f) + (Screen.width / 100f * 20f));
			Rect posA = guiTexture.pixelInset;
			posA.x = GraphicX;
			guiTexture.pixelInset = posA;
		
			// For 768 pixels of height, y comes to about 200 and the height to 153.6.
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

  		public void MoveBackTrackI24 (Notification notification) 
		{ 
			bool flag = true;
			// Unboxed as float; data posted as another type throws InvalidCastException.
			currentX = (float)(notification.data);
			// Zero fades out only a visible button. A positive x switches a disabled texture on at
			// alpha 0 and fades it in, or cancels fading out on an enabled one. Negative values
			// just store currentX.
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

  		public void MoveAheadTrackI24 (Notification notification) 
		{ 
			bool flag = true;
			// Behaves like MoveBackTrackI24, under a different notification name.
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
			// Unboxed as int for the comparison with h in Movement.
			count = (int)(notification.data);
		}
		
		public void Movement()
		{
			// Moves left at 250 pixels per second, 5 pixels in a 0.02 second frame. Reaching or
			// passing currentX snaps x to it, stops the slide and sets h to count. A target
			// already to the right snaps at once.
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
				// Reverse direction: moves right until at currentX, then snaps and records the
				// count.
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
				// Same count as before: no slide, and x stays put.
				m_bMove = false;	
			}
		}
}
