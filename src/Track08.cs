/*
 * Shows one track tile as a GUITexture that is hidden until a move notification arrives, fades to
 * half opacity and then slides horizontally to a target x. Start registers three handlers, places
 * the tile from screen percentages and polls PlayerPrefs to pick the locked or unlocked image. The
 * two move handlers store the target and choose a fade, and CountT stores the counter that
 * Movement compares with moveToGrid. Update runs the fades, and a finished fade in sets move so
 * Movement steps the tile at 250 pixels per second and snaps it to the target, with no
 * notification posted on arrival.
 */
using UnityEngine;

[System.Serializable]
public class Track08 : MonoBehaviour {

	public Texture2D unlocked;
	public Texture2D locked;

	/// <summary>
	/// Target x from the latest move notification; 0 hides the tile and a positive value shows it
	/// and sets where it slides.
	/// </summary>
	private float positionI8;

	private bool fadeOut;
	private bool fadeIn;


	private bool move;

	/// <summary>
	/// Current x as written by Start or Movement, checked against positionI8 to decide between
	/// stepping and snapping.
	/// </summary>
	private float lastEndPoint;

	/// <summary>
	/// Counter value the tile last settled at; starting at 1, a CountT of 2 means a leftward slide
	/// and 0 a rightward one.
	/// </summary>
	private int moveToGrid;

	private int counter;

    // Use this for initialization
    public virtual void Start() {
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveBackTrackI8");
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveAheadTrackI8");
		NotificationCenter.DefaultCenter().AddObserver(this, "CountT");

		// Must precede the lastEndPoint read below so sliding starts from the computed x.
		TexturePosition();

		moveToGrid = 1;

		positionI8 = 0.0f;

		lastEndPoint = guiTexture.pixelInset.x;

		guiTexture.enabled = false;

		LockedImage();

		// First call after 1 second, then every 1.1 seconds.
		InvokeRepeating("LockedImage", 1, 1.1f);
	}

    // Update is called once per frame
    public virtual void Update() {
		// Alpha falls 0.5 per second, so 0.5 to 0 takes about one second; the last frame clamps to
		// 0 and disables the texture.
		if (fadeOut) {

			if (guiTexture.color.a > 0) {

				var fadeAmt = guiTexture.color.a - (Time.deltaTime * 0.5f);
				
				var tempColor = guiTexture.color;
				tempColor.a = fadeAmt;
				guiTexture.color = tempColor;

			} else if (guiTexture.color.a <= 0) {

				fadeOut = false;
				var tempColor = guiTexture.color;
				tempColor.a = 0;
				guiTexture.color = tempColor;
				guiTexture.enabled = false;

			}

		} // END OF FADE OUT

		// Alpha rises 0.5 per second up to 0.5; on reaching it the value is clamped and move is
		// set, which starts Movement.
		if (fadeIn) {
			if (guiTexture.color.a < 0.5f) {

				var fadeAmt = guiTexture.color.a + (Time.deltaTime * 0.5f);
				
				var tempColor = guiTexture.color;
				tempColor.a = fadeAmt;
				guiTexture.color = tempColor;

			} else if (guiTexture.color.a >= 0.5f) {

				var tempColor = guiTexture.color;
				tempColor.a = 0.5f;
				guiTexture.color = tempColor;
				move = true;
				fadeIn = false;

			}

		} // END OF FADE IN

		if (move)
			Movement();
	}

	public virtual void LockedImage() {

		// A stored 1 selects unlocked; anything else, including an absent key read as 0, selects
		// locked.
		if (PlayerPrefs.GetInt("Track7") == 1)
			guiTexture.texture = unlocked;
		else
			guiTexture.texture = locked;
	}

	/// <summary>
	/// Fields are set through copies because pixelInset is a Rect struct. Example at 1024x768: x =
	/// 1024 - (140 + 204.8) = 679.2, y ≈ 200, size 204.8 by 153.6.
	/// </summary>
	public virtual void TexturePosition() {
		float posX, posY, scaleX, scaleY;
		Rect tempPixelInset;

		posX = Screen.width - ((Screen.width / 100.0f * 13.671875f) + Screen.width / 100.0f * 20.0f);

		tempPixelInset = guiTexture.pixelInset;
		tempPixelInset.x = posX;
		guiTexture.pixelInset = tempPixelInset;

		posY = Screen.height / 100.0f * 26.041666f;

		tempPixelInset = guiTexture.pixelInset;
		tempPixelInset.y = posY;
		guiTexture.pixelInset = tempPixelInset;

		scaleX = Screen.width / 100.0f * 20.0f;

		tempPixelInset = guiTexture.pixelInset;
		tempPixelInset.width = scaleX;
		guiTexture.pixelInset = tempPixelInset;

        scaleY = Screen.height / 100.0f * 20.0f;

		tempPixelInset = guiTexture.pixelInset;
		tempPixelInset.height = scaleY;
		guiTexture.pixelInset = tempPixelInset;
	}

	/// <summary>
	/// Zero starts a fade out and cancels a fade in only when alpha is above 0, otherwise no flag
	/// changes. A positive value resets alpha to 0 and fades in when hidden, or fades in and
	/// cancels a fade out when visible; a negative value is only stored.
	/// </summary>
	public virtual void MoveBackTrackI8(Notification sender) {
		positionI8 = System.Convert.ToSingle(sender.data);

		if (positionI8 == 0) {

			if (guiTexture.color.a > 0) {
				fadeOut = true;
				fadeIn = false;
			}

		} else if (positionI8 > 0) {
			
			if (guiTexture.enabled == false) {

				guiTexture.enabled = true;
				
				var tempColor = guiTexture.color;
				tempColor.a = 0;
				guiTexture.color = tempColor;
				fadeIn = true;
				
			} else if (guiTexture.enabled == true) {
				fadeIn = true;
				fadeOut = false;
			}
		}
	}

	/// <summary>
	/// Identical state changes to MoveBackTrackI8.
	/// </summary>
	public virtual void MoveAheadTrackI8(Notification sender) {
		positionI8 = System.Convert.ToSingle(sender.data);
		
		if (positionI8 == 0) {
			
			if (guiTexture.color.a > 0) {
				fadeOut = true;
				fadeIn = false;
			}
			
		} else if (positionI8 > 0) {
			
			if (guiTexture.enabled == false) {

				guiTexture.enabled = true;
				
				var tempColor = guiTexture.color;
				tempColor.a = 0;
				guiTexture.color = tempColor;
				fadeIn = true;
				
			} else if (guiTexture.enabled == true) {
				fadeIn = true;
				fadeOut = false;
			}
		}
	}

	public virtual void CountT(Notification sender) {
		// Stored only; used when a finished fade in next sets move.
		counter = System.Convert.ToInt32(sender.data);
	}

	public virtual void Movement() {
		// Direction comes from counter versus moveToGrid. At 60 fps a step is about 4.2 px, so
		// 679.2 to 400 takes about 67 frames; past the target, x snaps to positionI8, move stops
		// and moveToGrid takes counter.
		if (counter > moveToGrid) {

			if (lastEndPoint > positionI8) {

				var MoveX = guiTexture.pixelInset.x - Time.deltaTime * 250;
				var tempPixelInset = guiTexture.pixelInset;
				tempPixelInset.x = MoveX;
				guiTexture.pixelInset = tempPixelInset;
				lastEndPoint = guiTexture.pixelInset.x;

			} else if (lastEndPoint <= positionI8) {

				float posX = positionI8;
				var tempPixelInset = guiTexture.pixelInset;
				tempPixelInset.x = posX;
				guiTexture.pixelInset = tempPixelInset;
				move = false;
				lastEndPoint = positionI8;
				moveToGrid = counter;

			}

		} else if (counter < moveToGrid) {

			if (lastEndPoint < positionI8) {

				var MoveX = guiTexture.pixelInset.x + Time.deltaTime * 250;
				var tempPixelInset = guiTexture.pixelInset;
				tempPixelInset.x = MoveX;
				guiTexture.pixelInset = tempPixelInset;
				lastEndPoint = guiTexture.pixelInset.x;

			} else if (lastEndPoint >= positionI8) {

				float posX = positionI8;
				var tempPixelInset = guiTexture.pixelInset;
				tempPixelInset.x = posX;
				guiTexture.pixelInset = tempPixelInset;
				move = false;
				lastEndPoint = positionI8;
				moveToGrid = counter;

			}
		} else if (counter == moveToGrid) {

			// Same counter as the last arrival, so no slide happens even if positionI8 changed.
			move = false;
		}
	}

}
