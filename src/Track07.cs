/*
 * Shows one track tile as a GUITexture that stays hidden until a move notification arrives, fades
 * it up to half opacity, then slides it horizontally to a target x. Start registers three
 * handlers, places the tile from screen percentages and polls PlayerPrefs each second to choose
 * the locked or unlocked image. MoveBackTrackI7 and MoveAheadTrackI7 store the target and pick a
 * fade in or fade out, and CountT stores the counter that Movement compares with moveToGrid. A
 * finished fade in sets move, so Movement steps the tile each frame, snaps it to the target and
 * posts WorkingT.
 */
using UnityEngine;

[System.Serializable]
public class Track07 : MonoBehaviour {

	public Texture2D unlocked;
	public Texture2D locked;

	/// <summary>
	/// Target x in pixels from the latest move notification; 0 hides the tile and a positive value
	/// shows it and sets where it slides.
	/// </summary>
	private float positionX;

	private bool fadeOut;
	private bool fadeIn;

	private bool move;

	/// <summary>
	/// Current x as last written by Start or Movement; Movement compares it with positionX to
	/// choose between stepping and snapping.
	/// </summary>
	private float lastEndPoint;

	/// <summary>
	/// Counter value the tile last settled at; it starts at 1, so a CountT of 2 makes Movement step
	/// left and 0 makes it step right.
	/// </summary>
	private int moveToGrid;

	private int counter;

    // Use this for initialization
    public virtual void Start() {
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveBackTrackI7");
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveAheadTrackI7");
		NotificationCenter.DefaultCenter().AddObserver(this, "CountT");

		// Placement runs before lastEndPoint is read below, so sliding starts from the computed x
		// and not from the scene's inset.
		TexturePosition();

		moveToGrid = 1;

		positionX = 0.0f;

		lastEndPoint = guiTexture.pixelInset.x;

		guiTexture.enabled = false;

		LockedImage();

		// The first call comes after 1 second, then one every second, so a PlayerPrefs change
		// shows within about a second.
		InvokeRepeating("LockedImage", 1, 1.0f);
	}

    // Update is called once per frame
    public virtual void Update() {
		// Alpha drops 0.5 per second, so going from 0.5 to 0 takes about one second; the final
		// frame clamps it to 0 and disables the texture.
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
		}

		// Alpha rises 0.5 per second; reaching 0.5 clamps it and sets move, so sliding only begins
		// once the tile is half visible.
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
		}

		if (move)
			Movement();
	}

	public virtual void LockedImage() {

		// A stored 1 selects unlocked; any other value, including an absent key, which GetInt
		// reads as 0, selects locked.
		if (PlayerPrefs.GetInt("Track6") == 1)
			guiTexture.texture = unlocked;
		else
			guiTexture.texture = locked;
	}

	/// <summary>
	/// Each field goes through a copy because pixelInset is a Rect struct. Example at 1024x768: x =
	/// 1024 - (140 + 204.8) = 679.2, y ≈ 200, width 204.8, height 153.6.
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
	/// A negative value is stored but changes no flag. Zero cancels a pending fade in and fades out
	/// only if alpha is above 0; a positive value cancels a fade out and fades in, resetting alpha
	/// to 0 first when the texture was hidden.
	/// </summary>
	public virtual void MoveBackTrackI7(Notification sender) {
		positionX = System.Convert.ToSingle(sender.data);

		if (positionX == 0)
			fadeIn = false;
		else if (positionX > 0)
			fadeOut = false;

		if (positionX == 0) {

			if (guiTexture.color.a > 0)
				fadeOut = true;

		} else if (positionX > 0) {

			if (guiTexture.enabled == false) {

				guiTexture.enabled = true;
				var tempColor = guiTexture.color;
				tempColor.a = 0;
				guiTexture.color = tempColor;
				fadeIn = true;

			} else if (guiTexture.enabled == true)
				fadeIn = true;
		}
	}

	/// <summary>
	/// The two notification names lead to identical state changes.
	/// </summary>
	public virtual void MoveAheadTrackI7(Notification sender) {
		positionX = System.Convert.ToSingle(sender.data);

		if (positionX == 0)
			fadeIn = false;
		else if (positionX > 0)
			fadeOut = false;
		
		if (positionX == 0) {
			
			if (guiTexture.color.a > 0)
				fadeOut = true;
			
		} else if (positionX > 0) {
			
			if (guiTexture.enabled == false) {
				
				guiTexture.enabled = true;
				var tempColor = guiTexture.color;
				tempColor.a = 0;
				guiTexture.color = tempColor;
				fadeIn = true;
				
			} else if (guiTexture.enabled == true)
				fadeIn = true;
		}
	}

	public virtual void CountT(Notification sender) {
		// Only stored here; it takes effect when a finished fade in next sets move.
		counter = System.Convert.ToInt32(sender.data);
	}

	public virtual void Movement() {
		// Direction follows counter versus moveToGrid, not where the target lies. At 60 fps a step
		// is about 4.2 px, so going from 679.2 to 400 takes about 67 frames; once lastEndPoint
		// passes the target, x snaps to positionX and moveToGrid takes counter.
		if (counter > moveToGrid) {

			if (lastEndPoint > positionX) {

				var MoveX = guiTexture.pixelInset.x - Time.deltaTime * 250;
				var tempPixelInset = guiTexture.pixelInset;
				tempPixelInset.x = MoveX;
				guiTexture.pixelInset = tempPixelInset;
				lastEndPoint = guiTexture.pixelInset.x;

			} else if (lastEndPoint <= positionX) {

				float posX = positionX;
				var tempPixelInset = guiTexture.pixelInset;
				tempPixelInset.x = posX;
				guiTexture.pixelInset = tempPixelInset;
				move = false;
				lastEndPoint = positionX;
				moveToGrid = counter;

				NotificationCenter.DefaultCenter().PostNotification(this, "WorkingT", counter);
			}

		} else if (counter < moveToGrid) {

			if (lastEndPoint < positionX) {

				var MoveX = guiTexture.pixelInset.x + Time.deltaTime * 250;
				var tempPixelInset = guiTexture.pixelInset;
				tempPixelInset.x = MoveX;
				guiTexture.pixelInset = tempPixelInset;
				lastEndPoint = guiTexture.pixelInset.x;

			} else if (lastEndPoint >= positionX) {

				float posX = positionX;
				var tempPixelInset = guiTexture.pixelInset;
				tempPixelInset.x = posX;
				guiTexture.pixelInset = tempPixelInset;
				move = false;
				lastEndPoint = positionX;
				moveToGrid = counter;

				NotificationCenter.DefaultCenter().PostNotification(this, "WorkingT", counter);
			}
		} else if (counter == moveToGrid) {

			// The counter is unchanged since the last arrival, so the tile stays put even if
			// positionX changed.
			move = false;
		}
	}
}
