/*
 * Shows one track tile as a GUITexture that is hidden until a move notification arrives, fades up
 * to half opacity and then slides horizontally to a target x. Start registers three handlers,
 * places the tile from screen percentages and re-reads PlayerPrefs every second to swap between
 * locked and unlocked images. MoveBackTrackI9 and MoveAheadTrackI9 store the target and pick a
 * fade, and CountT stores the counter Movement compares with moveToGrid. Update runs the fades,
 * and a finished fade in sets move so Movement slides the tile, snaps it to the target and posts
 * WorkingT with the counter.
 */
using UnityEngine;

[System.Serializable]
public class Track09 : MonoBehaviour {

	public Texture2D unlocked;
	public Texture2D locked;

	/// <summary>
	/// Target x in pixels; 0 hides the tile and a positive value shows it and sets where it slides.
	/// </summary>
	private float positionX;

	private bool fadeOut;
	private bool fadeIn;

	private bool move;

	/// <summary>
	/// Current x as last written by Start or Movement, compared with positionX each frame of a
	/// slide.
	/// </summary>
	private float lastEndPoint;

	/// <summary>
	/// Counter value the tile last settled at; starting at 1, a CountT of 2 slides left and 0
	/// slides right.
	/// </summary>
	private int moveToGrid;

	private int counter;

    // Use this for initialization
    public virtual void Start() {
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveBackTrackI9");
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveAheadTrackI9");
		NotificationCenter.DefaultCenter().AddObserver(this, "CountT");

		// Runs before lastEndPoint is read below, so sliding starts from the computed x.
		TexturePosition();

		moveToGrid = 1;

		positionX = 0.0f;

		lastEndPoint = guiTexture.pixelInset.x;

		guiTexture.enabled = false;

		LockedImage();

		// First call after 1 second, then every second.
		InvokeRepeating("LockedImage", 1, 1.0f);
	}

    // Update is called once per frame
    public virtual void Update() {
		// Alpha falls 0.5 per second, about one second from 0.5 to 0; the last frame clamps to 0
		// and disables the texture.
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

		// Alpha climbs 0.5 per second to 0.5, then is clamped and move is set, so sliding waits
		// for the fade in to finish.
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

		// A stored 1 selects unlocked; any other value, including an absent key read as 0, selects
		// locked.
		if (PlayerPrefs.GetInt("Track8") == 1)
			guiTexture.texture = unlocked;
		else
			guiTexture.texture = locked;
	}

	/// <summary>
	/// Each field is set via a copy since pixelInset is a Rect struct. Example at 1024x768: x =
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
	/// Zero fades out and cancels a fade in only if alpha is above 0. A positive value resets alpha
	/// to 0 and fades in when hidden, or fades in and cancels a fade out when visible; negative
	/// values are only stored.
	/// </summary>
	public virtual void MoveBackTrackI9(Notification sender) {
				positionX = System.Convert.ToSingle(sender.data);

				if (positionX == 0) {

					if (guiTexture.color.a > 0) {
						fadeOut = true;
						fadeIn = false;
					}

				} else if (positionX > 0) {
					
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
	/// Same state changes as MoveBackTrackI9.
	/// </summary>
	public virtual void MoveAheadTrackI9(Notification sender) {
				positionX = System.Convert.ToSingle(sender.data);
				
				if (positionX == 0) {
					
					if (guiTexture.color.a > 0) {
						fadeOut = true;
						fadeIn = false;
					}
					
				} else if (positionX > 0) {
					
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
		// Stored only; it matters the next time a finished fade in sets move.
		counter = System.Convert.ToInt32(sender.data);
	}

	public virtual void Movement() {
		// Direction follows counter versus moveToGrid. At 60 fps each step is about 4.2 px, so
		// 679.2 to 400 takes about 67 frames; once past the target, x snaps to positionX,
		// moveToGrid takes counter and WorkingT carries that counter.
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

			// Unchanged counter since the last arrival, so the tile stays put even if positionX
			// changed.
			move = false;
		}
	}
}
