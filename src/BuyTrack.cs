/*
 * Runs one GUITexture button that buys or chooses a track numbered 1 to 5, with the same touch
 * flow as the driver button but using the track PlayerPrefs keys. A "TrackLevel" notification
 * carries a float level, which is floored into PickedTrack and TrackSelected. CheckPermission then
 * loads the unlock flags, RefreshBikeSelected derives Indicator, and CheckTexture redraws. In
 * Update, a touch that begins on the button buys the track while Indicator is false, and a touch
 * that ends on it while Indicator is true stores it under "TrackChosen". Tracks 1 and 2 start
 * unlocked, and their keys are written when absent.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
[Serializable]
[RequireComponent(typeof(GUITexture))]
public class BuyTrack : MonoBehaviour
{
    /// <summary>
    /// True when PickedTrack is unlocked, so touches choose it; false means a touch buys it. It
    /// starts false, and only RefreshBikeSelected changes it, for PickedTrack 1 to 5.
    /// </summary>
    private bool Indicator;
    private int Count;
    private float ScreenWidth;
    private float ScreenHeight;
    public Texture2D Track1;
    public Texture2D Track2;
    public Texture2D Track1Selected;
    public Texture2D Track2Selected;
    public Texture2D Track1Off;
    public Texture2D Track2Off;
    public Texture2D Track1Buy;
    public Texture2D Track2Buy;
    public AudioClip Track_Click;
    private float Volumn;
    private AudioSource Audio;
    /// <summary>
    /// Track number used by BuyBike, BikeChosen and RefreshBikeSelected. It starts at 1, and each
    /// TrackLevel notification overwrites it with the floored level.
    /// </summary>
    private int PickedTrack;
    /// <summary>
    /// Unlock flags for tracks 1 to 5. CheckPermission only ever sets them to true, so no track is
    /// relocked while this instance runs.
    /// </summary>
    private bool PermissionTrackOne;
    private bool PermissionTracktwo;
    private bool PermissionTrackthree;
    private bool PermissionTrackfour;
    private bool PermissionTrackfive;
    /// <summary>
    /// Raw float from the last TrackLevel notification; only its floor is used for track numbers.
    /// </summary>
    private float TrackLvl;
    /// <summary>
    /// Track number used to pick textures. It starts at 0, which matches no texture branch, so the
    /// Track1Off image from Start stays until a notification arrives.
    /// </summary>
    private int TrackSelected;
    /// <summary>
    /// Last track stored by BikeChosen. It starts at 0 and is not read from "TrackChosen", so no
    /// selected texture shows until a track is chosen in this instance.
    /// </summary>
    private int TrackChangeTo;
    /// <summary>
    /// Per-track flags that RefreshBikeSelected sets when a track is unlocked, and nothing clears
    /// them. A selected texture needs the flag and TrackSelected equal to TrackChangeTo.
    /// </summary>
    private bool TrackOneSelected;
    private bool TrackTwoSelected;
    private bool TrackThreeSelected;
    private bool TrackFourSelected;
    private bool TrackFiveSelected;
    /// <summary>
    /// Track 1 is the picked track at start; tracks 1 and 2 start unlocked, tracks 3 to 5 locked
    /// until CheckPermission finds their keys.
    /// </summary>
    public BuyTrack()
    {
        this.ScreenWidth = ((float)1);
        this.Volumn = ((float)4);
        this.PickedTrack = 1;
        this.PermissionTrackOne = true;
        this.PermissionTracktwo = true;
    }
    public virtual void Start()
    {
        this.guiTexture.enabled = true;
        // Track1Off stays as the first image because TrackSelected is 0 when BikeSelectionUp runs
        // at the end of Start.
        this.guiTexture.texture = ((Texture)this.Track1Off);
        // The click sound gets its own AudioSource, set neither to loop nor to play on awake, so
        // it sounds only when Update calls Play.
        this.Audio = ((AudioSource)this.gameObject.AddComponent(typeof(AudioSource)));
        this.Audio.loop = false;
        this.Audio.playOnAwake = false;
        this.Audio.clip = this.Track_Click;
        this.Audio.volume = this.Volumn;
        this.TexturePosition();
        // Registers with the NotificationCenter under "TrackLevel"; the TrackLevel method below
        // takes that notification's data.
        NotificationCenter.DefaultCenter().AddObserver(this, "TrackLevel");
        // This may write the TRACKONE and TRACKTWO keys. Indicator stays false here, so a tap
        // before any notification buys track 1 through BuyBike.
        this.CheckPermission();
        this.BikeSelectionUp();
    }
    /// <summary>
    /// Scans every touch each frame; each phase test also requires the touch to hit this button's
    /// texture.
    /// </summary>
    public virtual void Update()
    {
        int i = 0;
        for (; i < Input.touchCount; i++)
        {
            Touch touch = Input.GetTouch(i);
            if (((touch.phase == TouchPhase.Began) && this.guiTexture.HitTest(touch.position)))
            {
                // Two separate ifs: BuyBike runs only in the second block, after the Indicator
                // test, so one press never both buys and chooses in the same frame. Once the
                // purchase sets Indicator, the Stationary and Ended phases of that touch act on
                // the unlocked track.
                if (this.Indicator)
                {
                    this.BikeSelectionUp();
                }
                if (!this.Indicator)
                {
                    this.guiTexture.texture = ((Texture)this.Track1Buy);
                    this.BuyBike();
                }
                // The click plays for every touch that begins on the button, bought or not.
                this.Audio.Play();
            }
            if (((touch.phase == TouchPhase.Stationary) && this.guiTexture.HitTest(touch.position)))
            {
                // While the finger is held, the pressed textures from BikeSelectionDown show on an
                // unlocked track and Track2Buy on a locked one.
                if (this.Indicator)
                {
                    this.BikeSelectionDown();
                }
                if (!this.Indicator)
                {
                    this.guiTexture.texture = ((Texture)this.Track2Buy);
                }
            }
            if (((touch.phase == TouchPhase.Ended) && this.guiTexture.HitTest(touch.position)))
            {
                this.Count++;
                // Release on an unlocked track stores it as chosen before BikeSelectionEnd
                // redraws, so the redraw can find TrackSelected equal to TrackChangeTo.
                if (this.Indicator)
                {
                    this.BikeChosen();
                    this.BikeSelectionEnd();
                }
                if (!this.Indicator)
                {
                    this.guiTexture.texture = ((Texture)this.Track1Buy);
                }
            }
        }
    }
    /// <summary>
    /// Unboxes the notification data as a float and floors it. For example, 3.7 becomes 3 and 0.5
    /// becomes 0, which matches no track. The floored number goes into both PickedTrack and
    /// TrackSelected. The method then reloads permissions, recomputes Indicator and redraws;
    /// CheckTexture must come last because it reads that Indicator. A number outside 1 to 5 keeps
    /// the old Indicator and, when that is false, shows Track1Buy.
    /// </summary>
    public virtual void TrackLevel(Notification n)
    {
        this.TrackLvl = RuntimeServices.UnboxSingle(n.data);
        this.PickedTrack = Mathf.FloorToInt(this.TrackLvl);
        this.TrackSelected = Mathf.FloorToInt(this.TrackLvl);
        this.CheckPermission();
        this.RefreshBikeSelected();
        this.CheckTexture();
    }
    /// <summary>
    /// Sets the button's pixel inset: width is 23% of the screen width, height 11% of the screen
    /// height, y 10% of the height, and x the screen width minus the width. The integer division
    /// truncates: on 1280x720, width = 12*23 = 276, x = 1004, y = 72*1 = 72, height = 7*11 = 77.
    /// </summary>
    public virtual void TexturePosition()
    {
        int right = (Screen.width - (Screen.width / 100) * 23);
        // pixelInset is a Rect struct returned by a property, so each field is set on a copy and
        // assigned back; a direct field write on the property would not compile.
        Rect pixelInset = this.guiTexture.pixelInset;
        float insetX = (pixelInset.x = ((float)right));
        Rect rect2;
        this.guiTexture.pixelInset = (rect2 = pixelInset);
        int top = (Screen.height / 10) * 1;
        Rect pixelInset2 = this.guiTexture.pixelInset;
        float insetY = (pixelInset2.y = ((float)top));
        Rect rect4;
        this.guiTexture.pixelInset = (rect4 = pixelInset2);
        int width = (Screen.width / 100) * 23;
        Rect pixelInset3 = this.guiTexture.pixelInset;
        float insetWidth = (pixelInset3.width = ((float)width));
        Rect rect6;
        this.guiTexture.pixelInset = (rect6 = pixelInset3);
        int height = (Screen.height / 100) * 11;
        Rect pixelInset4 = this.guiTexture.pixelInset;
        float insetHeight = (pixelInset4.height = ((float)height));
        Rect rect8;
        this.guiTexture.pixelInset = (rect8 = pixelInset4);
    }
    /// <summary>
    /// Unlocks PickedTrack by writing 1 to its key, TRACKONE to TRACKFIVE. It then reloads
    /// permissions and recomputes Indicator, so the rest of the same touch treats the track as
    /// owned. Other PickedTrack values write nothing.
    /// </summary>
    public virtual void BuyBike()
    {
        if (this.PickedTrack == 1)
        {
            PlayerPrefs.SetInt("TRACKONE", 1);
            this.CheckPermission();
            this.RefreshBikeSelected();
        }
        if (this.PickedTrack == 2)
        {
            PlayerPrefs.SetInt("TRACKTWO", 1);
            this.CheckPermission();
            this.RefreshBikeSelected();
        }
        if (this.PickedTrack == 3)
        {
            PlayerPrefs.SetInt("TRACKTHREE", 1);
            this.CheckPermission();
            this.RefreshBikeSelected();
        }
        if (this.PickedTrack == 4)
        {
            PlayerPrefs.SetInt("TRACKFOUR", 1);
            this.CheckPermission();
            this.RefreshBikeSelected();
        }
        if (this.PickedTrack == 5)
        {
            PlayerPrefs.SetInt("TRACKFIVE", 1);
            this.CheckPermission();
            this.RefreshBikeSelected();
        }
    }
    /// <summary>
    /// Turns each track key equal to 1 into a permission flag. A missing key or any other value
    /// leaves the flag as it was, so tracks 1 and 2 stay unlocked from the constructor.
    /// </summary>
    public virtual void CheckPermission()
    {
        if ((PlayerPrefs.HasKey("TRACKONE") && (PlayerPrefs.GetInt("TRACKONE") == 1)))
        {
            this.PermissionTrackOne = true;
        }
        // A missing TRACKONE or TRACKTWO key is written as 1 and the method calls itself. If both
        // are missing, the first call writes TRACKONE and recurses. That inner call writes
        // TRACKTWO and recurses once more, and finds both keys present. Back in the outer call
        // TRACKTWO now exists, so nothing more is written.
        if (!PlayerPrefs.HasKey("TRACKONE"))
        {
            PlayerPrefs.SetInt("TRACKONE", 1);
            this.CheckPermission();
        }
        if ((PlayerPrefs.HasKey("TRACKTWO") && (PlayerPrefs.GetInt("TRACKTWO") == 1)))
        {
            this.PermissionTracktwo = true;
        }
        if (!PlayerPrefs.HasKey("TRACKTWO"))
        {
            PlayerPrefs.SetInt("TRACKTWO", 1);
            this.CheckPermission();
        }
        if ((PlayerPrefs.HasKey("TRACKTHREE") && (PlayerPrefs.GetInt("TRACKTHREE") == 1)))
        {
            this.PermissionTrackthree = true;
        }
        if ((PlayerPrefs.HasKey("TRACKFOUR") && (PlayerPrefs.GetInt("TRACKFOUR") == 1)))
        {
            this.PermissionTrackfour = true;
        }
        if ((PlayerPrefs.HasKey("TRACKFIVE") && (PlayerPrefs.GetInt("TRACKFIVE") == 1)))
        {
            this.PermissionTrackfive = true;
        }
    }
    /// <summary>
    /// Stores PickedTrack in TrackChangeTo, which the texture methods compare against, and persists
    /// it under "TrackChosen".
    /// </summary>
    public virtual void BikeChosen()
    {
        this.TrackChangeTo = this.PickedTrack;
        PlayerPrefs.SetInt("TrackChosen", this.PickedTrack);
    }
    /// <summary>
    /// Sets Indicator from PickedTrack's permission and marks that track's selected flag when it is
    /// unlocked. Example: PickedTrack 4 with PermissionTrackfour false gives Indicator false, so
    /// the next tap buys track 4. Other values of PickedTrack leave Indicator unchanged.
    /// </summary>
    public virtual void RefreshBikeSelected()
    {
        if ((this.PickedTrack == 1))
        {
            if (this.PermissionTrackOne)
            {
                this.Indicator = true;
                this.TrackOneSelected = true;
            }
            else
            {
                this.Indicator = false;
            }
        }
        if ((this.PickedTrack == 2))
        {
            if (this.PermissionTracktwo)
            {
                this.Indicator = true;
                this.TrackTwoSelected = true;
            }
            else
            {
                this.Indicator = false;
            }
        }
        if ((this.PickedTrack == 3))
        {
            if (this.PermissionTrackthree)
            {
                this.Indicator = true;
                this.TrackThreeSelected = true;
            }
            else
            {
                this.Indicator = false;
            }
        }
        if ((this.PickedTrack == 4))
        {
            if (this.PermissionTrackfour)
            {
                this.Indicator = true;
                this.TrackFourSelected = true;
            }
            else
            {
                this.Indicator = false;
            }
        }
        if ((this.PickedTrack == 5))
        {
            if (this.PermissionTrackfive)
            {
                this.Indicator = true;
                this.TrackFiveSelected = true;
            }
            else
            {
                this.Indicator = false;
            }
        }
    }
    /// <summary>
    /// Picks the released image for TrackSelected. It shows Track1Selected when the shown track is
    /// the chosen one and its flag is set. Otherwise it shows Track1Off for track 1 and Track1 for
    /// tracks 2 to 5. Example: TrackSelected 5 with TrackChangeTo 2 gives Track1.
    /// </summary>
    public virtual void BikeSelectionUp()
    {
        if ((this.TrackSelected == 1))
        {
            if ((this.TrackSelected == this.TrackChangeTo))
            {
                if (this.TrackOneSelected)
                {
                    this.guiTexture.texture = ((Texture)this.Track1Selected);
                }
                else
                {
                    this.guiTexture.texture = ((Texture)this.Track1Off);
                }
            }
            else
            {
                this.guiTexture.texture = ((Texture)this.Track1Off);
            }
        }
        if ((this.TrackSelected == 2))
        {
            if ((this.TrackSelected == this.TrackChangeTo))
            {
                if (this.TrackTwoSelected)
                {
                    this.guiTexture.texture = ((Texture)this.Track1Selected);
                }
                else
                {
                    this.guiTexture.texture = ((Texture)this.Track1);
                }
            }
            else
            {
                this.guiTexture.texture = ((Texture)this.Track1);
            }
        }
        if ((this.TrackSelected == 3))
        {
            if ((this.TrackSelected == this.TrackChangeTo))
            {
                if (this.TrackThreeSelected)
                {
                    this.guiTexture.texture = ((Texture)this.Track1Selected);
                }
                else
                {
                    this.guiTexture.texture = ((Texture)this.Track1);
                }
            }
            else
            {
                this.guiTexture.texture = ((Texture)this.Track1);
            }
        }
        if ((this.TrackSelected == 4))
        {
            if ((this.TrackSelected == this.TrackChangeTo))
            {
                if (this.TrackFourSelected)
                {
                    this.guiTexture.texture = ((Texture)this.Track1Selected);
                }
                else
                {
                    this.guiTexture.texture = ((Texture)this.Track1);
                }
            }
            else
            {
                this.guiTexture.texture = ((Texture)this.Track1);
            }
        }
        if ((this.TrackSelected == 5))
        {
            if ((this.TrackSelected == this.TrackChangeTo))
            {
                if (this.TrackFiveSelected)
                {
                    this.guiTexture.texture = ((Texture)this.Track1Selected);
                }
                else
                {
                    this.guiTexture.texture = ((Texture)this.Track1);
                }
            }
            else
            {
                this.guiTexture.texture = ((Texture)this.Track1);
            }
        }
    }
    /// <summary>
    /// Makes the held-state choice with the same three-way test as BikeSelectionUp. The selected
    /// case uses Track2Selected; for track 1 the other cases use Track2Off.
    /// </summary>
    public virtual void BikeSelectionDown()
    {
        if ((this.TrackSelected == 1))
        {
            if ((this.TrackSelected == this.TrackChangeTo))
            {
                if (this.TrackOneSelected)
                {
                    this.guiTexture.texture = ((Texture)this.Track2Selected);
                }
                else
                {
                    this.guiTexture.texture = ((Texture)this.Track2Off);
                }
            }
            else
            {
                this.guiTexture.texture = ((Texture)this.Track2Off);
            }
        }
        if ((this.TrackSelected == 2))
        {
            if ((this.TrackSelected == this.TrackChangeTo))
            {
                if (this.TrackTwoSelected)
                {
                    this.guiTexture.texture = ((Texture)this.Track2Selected);
                }
                else
                {
                    this.guiTexture.texture = ((Texture)this.Track1);
                }
            }
            else
            {
                this.guiTexture.texture = ((Texture)this.Track1);
            }
        }
        if ((this.TrackSelected == 3))
        {
            if ((this.TrackSelected == this.TrackChangeTo))
            {
                if (this.TrackThreeSelected)
                {
                    this.guiTexture.texture = ((Texture)this.Track2Selected);
                }
                else
                {
                    this.guiTexture.texture = ((Texture)this.Track2);
                }
            }
            else
            {
                this.guiTexture.texture = ((Texture)this.Track2);
            }
        }
        if ((this.TrackSelected == 4))
        {
            if ((this.TrackSelected == this.TrackChangeTo))
            {
                if (this.TrackFourSelected)
                {
                    this.guiTexture.texture = ((Texture)this.Track2Selected);
                }
                else
                {
                    this.guiTexture.texture = ((Texture)this.Track2);
                }
            }
            else
            {
                this.guiTexture.texture = ((Texture)this.Track2);
            }
        }
        if ((this.TrackSelected == 5))
        {
            if ((this.TrackSelected == this.TrackChangeTo))
            {
                if (this.TrackFiveSelected)
                {
                    this.guiTexture.texture = ((Texture)this.Track2Selected);
                }
                else
                {
                    this.guiTexture.texture = ((Texture)this.Track2);
                }
            }
            else
            {
                this.guiTexture.texture = ((Texture)this.Track2);
            }
        }
    }
    /// <summary>
    /// Makes the same choices as BikeSelectionUp. Update calls it right after BikeChosen, so a
    /// released unlocked track usually ends on Track1Selected.
    /// </summary>
    public virtual void BikeSelectionEnd()
    {
        if ((this.TrackSelected == 1))
        {
            if ((this.TrackSelected == this.TrackChangeTo))
            {
                if (this.TrackOneSelected)
                {
                    this.guiTexture.texture = ((Texture)this.Track1Selected);
                }
                else
                {
                    this.guiTexture.texture = ((Texture)this.Track1Off);
                }
            }
            else
            {
                this.guiTexture.texture = ((Texture)this.Track1Off);
            }
        }
        if ((this.TrackSelected == 2))
        {
            if ((this.TrackSelected == this.TrackChangeTo))
            {
                if (this.TrackTwoSelected)
                {
                    this.guiTexture.texture = ((Texture)this.Track1Selected);
                }
                else
                {
                    this.guiTexture.texture = ((Texture)this.Track1);
                }
            }
            else
            {
                this.guiTexture.texture = ((Texture)this.Track1);
            }
        }
        if ((this.TrackSelected == 3))
        {
            if ((this.TrackSelected == this.TrackChangeTo))
            {
                if (this.TrackThreeSelected)
                {
                    this.guiTexture.texture = ((Texture)this.Track1Selected);
                }
                else
                {
                    this.guiTexture.texture = ((Texture)this.Track1);
                }
            }
            else
            {
                this.guiTexture.texture = ((Texture)this.Track1);
            }
        }
        if ((this.TrackSelected == 4))
        {
            if ((this.TrackSelected == this.TrackChangeTo))
            {
                if (this.TrackFourSelected)
                {
                    this.guiTexture.texture = ((Texture)this.Track1Selected);
                }
                else
                {
                    this.guiTexture.texture = ((Texture)this.Track1);
                }
            }
            else
            {
                this.guiTexture.texture = ((Texture)this.Track1);
            }
        }
        if ((this.TrackSelected == 5))
        {
            if ((this.TrackSelected == this.TrackChangeTo))
            {
                if (this.TrackFiveSelected)
                {
                    this.guiTexture.texture = ((Texture)this.Track1Selected);
                }
                else
                {
                    this.guiTexture.texture = ((Texture)this.Track1);
                }
            }
            else
            {
                this.guiTexture.texture = ((Texture)this.Track1);
            }
        }
    }
    /// <summary>
    /// Redraws after a notification. When Indicator is true it makes the same choices as
    /// BikeSelectionUp.
    /// </summary>
    public virtual void CheckTexture()
    {
        if (this.Indicator)
        {
            if ((this.TrackSelected == 1))
            {
                if ((this.TrackSelected == this.TrackChangeTo))
                {
                    if (this.TrackOneSelected)
                    {
                        this.guiTexture.texture = ((Texture)this.Track1Selected);
                    }
                    else
                    {
                        this.guiTexture.texture = ((Texture)this.Track1Off);
                    }
                }
                else
                {
                    this.guiTexture.texture = ((Texture)this.Track1Off);
                }
            }
            if ((this.TrackSelected == 2))
            {
                if ((this.TrackSelected == this.TrackChangeTo))
                {
                    if (this.TrackTwoSelected)
                    {
                        this.guiTexture.texture = ((Texture)this.Track1Selected);
                    }
                    else
                    {
                        this.guiTexture.texture = ((Texture)this.Track1);
                    }
                }
                else
                {
                    this.guiTexture.texture = ((Texture)this.Track1);
                }
            }
            if ((this.TrackSelected == 3))
            {
                if ((this.TrackSelected == this.TrackChangeTo))
                {
                    if (this.TrackThreeSelected)
                    {
                        this.guiTexture.texture = ((Texture)this.Track1Selected);
                    }
                    else
                    {
                        this.guiTexture.texture = ((Texture)this.Track1);
                    }
                }
                else
                {
                    this.guiTexture.texture = ((Texture)this.Track1);
                }
            }
            if ((this.TrackSelected == 4))
            {
                if ((this.TrackSelected == this.TrackChangeTo))
                {
                    if (this.TrackFourSelected)
                    {
                        this.guiTexture.texture = ((Texture)this.Track1Selected);
                    }
                    else
                    {
                        this.guiTexture.texture = ((Texture)this.Track1);
                    }
                }
                else
                {
                    this.guiTexture.texture = ((Texture)this.Track1);
                }
            }
            if ((this.TrackSelected == 5))
            {
                if ((this.TrackSelected == this.TrackChangeTo))
                {
                    if (this.TrackFiveSelected)
                    {
                        this.guiTexture.texture = ((Texture)this.Track1Selected);
                    }
                    else
                    {
                        this.guiTexture.texture = ((Texture)this.Track1);
                    }
                }
                else
                {
                    this.guiTexture.texture = ((Texture)this.Track1);
                }
            }
        }
        // When the track is locked, track 1 shows Track1Off and every other number, including
        // out-of-range ones, shows Track1Buy.
        if (!this.Indicator)
        {
            if ((this.TrackSelected == 1))
            {
                this.guiTexture.texture = ((Texture)this.Track1Off);
            }
            else
            {
                this.guiTexture.texture = ((Texture)this.Track1Buy);
            }
        }
    }
}
