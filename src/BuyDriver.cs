/*
 * Runs one on-screen GUITexture button that either buys or chooses a driver bike, depending on
 * whether the bike now shown is unlocked. A "DriverSelected" notification gives the bike number, 1
 * to 4. CheckPermission then reloads the unlock flags from PlayerPrefs, RefreshBikeSelected turns
 * them into Indicator, and CheckTexture redraws. In Update, a touch that begins on the button buys
 * the bike while Indicator is false, and a touch that ends on it while Indicator is true stores
 * the bike as chosen. The selected textures appear only when BikeSelected equals BikeChangeTo, so
 * they mark the bike chosen in this instance.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
[Serializable]
[RequireComponent(typeof(GUITexture))]
public class BuyDriver : MonoBehaviour
{
    /// <summary>
    /// True when the bike in PickedBike is unlocked, so touches choose it; false means a touch buys
    /// it. It starts false and only RefreshBikeSelected changes it, and only for PickedBike values
    /// 1 to 4.
    /// </summary>
    private bool Indicator;
    private int Count;
    private float ScreenWidth;
    private float ScreenHeight;
    public Texture2D Bike1;
    public Texture2D Bike2;
    public Texture2D Bike1Selected;
    public Texture2D Bike2Selected;
    public Texture2D Bike1Off;
    public Texture2D Bike2Off;
    public Texture2D Bike1Buy;
    public Texture2D Bike2Buy;
    public AudioClip Bike_Click;
    private float Volumn;
    private AudioSource Audio;
    /// <summary>
    /// Bike number used by BuyBike, BikeChosen and RefreshBikeSelected. It starts at 1 and each
    /// DriverSelected notification replaces it.
    /// </summary>
    private int PickedBike;
    /// <summary>
    /// Unlock flags for bikes 1 to 4, filled from PlayerPrefs by CheckPermission. They are only
    /// ever set to true, so a key later set to 0 does not relock a bike while this instance runs.
    /// </summary>
    private bool PermissionBikeOne;
    private bool PermissionBiketwo;
    private bool PermissionBikethree;
    private bool PermissionBikefour;
    /// <summary>
    /// Bike number used to pick textures. It starts at 0, which matches no branch in the texture
    /// methods, so the image set in Start stays until a notification arrives.
    /// </summary>
    private int BikeSelected;
    /// <summary>
    /// Last bike stored by BikeChosen. It starts at 0 and is not read back from the "DriverChosen"
    /// key, so no bike shows a selected texture until one is chosen in this instance.
    /// </summary>
    private int BikeChangeTo;
    /// <summary>
    /// Per-bike flags that RefreshBikeSelected sets when a bike is unlocked; nothing clears them. A
    /// selected texture needs both this flag and BikeSelected equal to BikeChangeTo.
    /// </summary>
    private bool BikeOneSelected;
    private bool BikeTwoSelected;
    private bool BikeThreeSelected;
    private bool BikeFourSelected;
    /// <summary>
    /// Bike 1 starts unlocked and picked; every other permission starts false until CheckPermission
    /// reads PlayerPrefs.
    /// </summary>
    public BuyDriver()
    {
        this.ScreenWidth = ((float)1);
        this.Volumn = ((float)4);
        this.PickedBike = 1;
        this.PermissionBikeOne = true;
    }
    public virtual void Start()
    {
        this.guiTexture.enabled = true;
        // Bike1Off stays as the first image because BikeSelected is still 0 when BikeSelectionUp
        // runs at the end of Start, so that call changes nothing.
        this.guiTexture.texture = ((Texture)this.Bike1Off);
        // The click sound gets its own AudioSource, set neither to loop nor to play on awake, so
        // it sounds only when Update calls Play.
        this.Audio = ((AudioSource)this.gameObject.AddComponent(typeof(AudioSource)));
        this.Audio.loop = false;
        this.Audio.playOnAwake = false;
        this.Audio.clip = this.Bike_Click;
        this.Audio.volume = this.Volumn;
        this.TexturePosition();
        // Registers with the NotificationCenter under "DriverSelected"; the DriverSelected method
        // below takes that notification's data.
        NotificationCenter.DefaultCenter().AddObserver(this, "DriverSelected");
        // Loading permissions here also writes the "Sanity" key if it is absent. Indicator stays
        // false until a notification or a tap runs RefreshBikeSelected, so a first tap before any
        // notification goes through BuyBike for bike 1.
        this.CheckPermission();
        this.BikeSelectionUp();
    }
    /// <summary>
    /// Checks every touch each frame. The Began, Stationary and Ended tests are separate, and each
    /// also requires the touch position to hit this button's texture.
    /// </summary>
    public virtual void Update()
    {
        int i = 0;
        for (; i < Input.touchCount; i++)
        {
            Touch touch = Input.GetTouch(i);
            if (((touch.phase == TouchPhase.Began) && this.guiTexture.HitTest(touch.position)))
            {
                // These are two separate ifs, not if/else. BuyBike runs in the second block and
                // sets Indicator to true, so a single press never both buys and chooses in one
                // frame. Example: a locked bike touched and released is bought on Began; Ended
                // later sees Indicator true and stores it as chosen.
                if (this.Indicator)
                {
                    this.BikeSelectionUp();
                }
                if (!this.Indicator)
                {
                    this.guiTexture.texture = ((Texture)this.Bike1Buy);
                    this.BuyBike();
                }
                // The click plays for every touch that begins on the button, whether or not it
                // bought anything.
                this.Audio.Play();
            }
            if (((touch.phase == TouchPhase.Stationary) && this.guiTexture.HitTest(touch.position)))
            {
                // While a finger rests on the button, the held (*2) textures replace the released
                // ones.
                if (this.Indicator)
                {
                    this.BikeSelectionDown();
                }
                if (!this.Indicator)
                {
                    this.guiTexture.texture = ((Texture)this.Bike2Buy);
                }
            }
            if (((touch.phase == TouchPhase.Ended) && this.guiTexture.HitTest(touch.position)))
            {
                // Release on an unlocked bike stores it first, so that BikeSelectionEnd then finds
                // BikeSelected equal to BikeChangeTo. After a notification BikeSelected equals
                // PickedBike, so the bike can show Bike1Selected.
                this.Count++;
                if (this.Indicator)
                {
                    this.BikeChosen();
                    this.BikeSelectionEnd();
                }
                if (!this.Indicator)
                {
                    this.guiTexture.texture = ((Texture)this.Bike1Buy);
                }
            }
        }
    }
    /// <summary>
    /// Unboxes the notification data to an int and stores it in both PickedBike and BikeSelected.
    /// It then reloads permissions, recomputes Indicator and redraws, in that order, because
    /// CheckTexture reads the Indicator just computed. A number outside 1 to 4 leaves Indicator as
    /// it was. If that Indicator is false, it shows Bike1Buy; if it is true, the texture is left
    /// unchanged.
    /// </summary>
    public virtual void DriverSelected(Notification n)
    {
        this.PickedBike = RuntimeServices.UnboxInt32(n.data);
        this.BikeSelected = RuntimeServices.UnboxInt32(n.data);
        this.CheckPermission();
        this.RefreshBikeSelected();
        this.CheckTexture();
    }
    /// <summary>
    /// Sets the button's pixel inset from the screen size, using integer division that truncates.
    /// On a 1280x720 screen: width = 1280/100*23 = 12*23 = 276, x = 1280 - 276 = 1004, y = 720/10*4
    /// = 288, height = 720/100*11 = 7*11 = 77.
    /// </summary>
    public virtual void TexturePosition()
    {
        int right = (Screen.width - (Screen.width / 100) * 23);
        // pixelInset is a Rect struct returned by a property, so each field is changed on a copy
        // that is then assigned back. Assigning pixelInset.x directly on the property would not
        // compile.
        Rect pixelInset = this.guiTexture.pixelInset;
        float insetX = (pixelInset.x = ((float)right));
        Rect rect2;
        this.guiTexture.pixelInset = (rect2 = pixelInset);
        int top = (Screen.height / 10) * 4;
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
    /// Unlocks PickedBike by writing 1 to its PlayerPrefs key. It then re-runs CheckPermission and
    /// RefreshBikeSelected, so Indicator turns true at once and the later phases of the same touch
    /// act as a choice. A PickedBike outside 1 to 4 writes nothing.
    /// </summary>
    public virtual void BuyBike()
    {
        if (this.PickedBike == 1)
        {
            PlayerPrefs.SetInt("Sanity", 1);
            this.CheckPermission();
            this.RefreshBikeSelected();
        }
        if (this.PickedBike == 2)
        {
            PlayerPrefs.SetInt("Flame", 1);
            this.CheckPermission();
            this.RefreshBikeSelected();
        }
        if (this.PickedBike == 3)
        {
            PlayerPrefs.SetInt("ColdEyes", 1);
            this.CheckPermission();
            this.RefreshBikeSelected();
        }
        if (this.PickedBike == 4)
        {
            PlayerPrefs.SetInt("FlyingStar", 1);
            this.CheckPermission();
            this.RefreshBikeSelected();
        }
    }
    /// <summary>
    /// Turns each bike key equal to 1 into a permission flag; a missing key or any other value
    /// leaves the flag as it was.
    /// </summary>
    public virtual void CheckPermission()
    {
        if ((PlayerPrefs.HasKey("Sanity") && (PlayerPrefs.GetInt("Sanity") == 1)))
        {
            this.PermissionBikeOne = true;
        }
        // When "Sanity" is absent it is written as 1 and the method calls itself. The inner call
        // finds the key present, so the recursion stops after one level.
        if (!PlayerPrefs.HasKey("Sanity"))
        {
            PlayerPrefs.SetInt("Sanity", 1);
            this.CheckPermission();
        }
        if ((PlayerPrefs.HasKey("Flame") && (PlayerPrefs.GetInt("Flame") == 1)))
        {
            this.PermissionBiketwo = true;
        }
        if ((PlayerPrefs.HasKey("ColdEyes") && (PlayerPrefs.GetInt("ColdEyes") == 1)))
        {
            this.PermissionBikethree = true;
        }
        if ((PlayerPrefs.HasKey("FlyingStar") && (PlayerPrefs.GetInt("FlyingStar") == 1)))
        {
            this.PermissionBikefour = true;
        }
    }
    /// <summary>
    /// Records PickedBike in BikeChangeTo, which the texture methods compare against, and in the
    /// "DriverChosen" PlayerPrefs key.
    /// </summary>
    public virtual void BikeChosen()
    {
        this.BikeChangeTo = this.PickedBike;
        PlayerPrefs.SetInt("DriverChosen", this.PickedBike);
    }
    /// <summary>
    /// Sets Indicator from PickedBike's permission and sets that bike's selected flag when it is
    /// unlocked. Example: PickedBike 2 with PermissionBiketwo false gives Indicator false, so the
    /// next tap buys bike 2.
    /// </summary>
    public virtual void RefreshBikeSelected()
    {
        if ((this.PickedBike == 1))
        {
            if (this.PermissionBikeOne)
            {
                this.Indicator = true;
                this.BikeOneSelected = true;
            }
            else
            {
                this.Indicator = false;
            }
        }
        if ((this.PickedBike == 2))
        {
            if (this.PermissionBiketwo)
            {
                this.Indicator = true;
                this.BikeTwoSelected = true;
            }
            else
            {
                this.Indicator = false;
            }
        }
        if ((this.PickedBike == 3))
        {
            if (this.PermissionBikethree)
            {
                this.Indicator = true;
                this.BikeThreeSelected = true;
            }
            else
            {
                this.Indicator = false;
            }
        }
        if ((this.PickedBike == 4))
        {
            if (this.PermissionBikefour)
            {
                this.Indicator = true;
                this.BikeFourSelected = true;
            }
            else
            {
                this.Indicator = false;
            }
        }
    }
    /// <summary>
    /// Picks the released image for BikeSelected. It shows Bike1Selected when that bike is the
    /// chosen one and its flag is set. Otherwise it shows Bike1Off for bike 1 and Bike1 for bikes 2
    /// to 4. Example: BikeSelected 3, BikeChangeTo 3 and BikeThreeSelected true give Bike1Selected;
    /// with BikeChangeTo 1 it gives Bike1.
    /// </summary>
    public virtual void BikeSelectionUp()
    {
        if ((this.BikeSelected == 1))
        {
            if ((this.BikeSelected == this.BikeChangeTo))
            {
                if (this.BikeOneSelected)
                {
                    this.guiTexture.texture = ((Texture)this.Bike1Selected);
                }
                else
                {
                    this.guiTexture.texture = ((Texture)this.Bike1Off);
                }
            }
            else
            {
                this.guiTexture.texture = ((Texture)this.Bike1Off);
            }
        }
        if ((this.BikeSelected == 2))
        {
            if ((this.BikeSelected == this.BikeChangeTo))
            {
                if (this.BikeTwoSelected)
                {
                    this.guiTexture.texture = ((Texture)this.Bike1Selected);
                }
                else
                {
                    this.guiTexture.texture = ((Texture)this.Bike1);
                }
            }
            else
            {
                this.guiTexture.texture = ((Texture)this.Bike1);
            }
        }
        if ((this.BikeSelected == 3))
        {
            if ((this.BikeSelected == this.BikeChangeTo))
            {
                if (this.BikeThreeSelected)
                {
                    this.guiTexture.texture = ((Texture)this.Bike1Selected);
                }
                else
                {
                    this.guiTexture.texture = ((Texture)this.Bike1);
                }
            }
            else
            {
                this.guiTexture.texture = ((Texture)this.Bike1);
            }
        }
        if ((this.BikeSelected == 4))
        {
            if ((this.BikeSelected == this.BikeChangeTo))
            {
                if (this.BikeFourSelected)
                {
                    this.guiTexture.texture = ((Texture)this.Bike1Selected);
                }
                else
                {
                    this.guiTexture.texture = ((Texture)this.Bike1);
                }
            }
            else
            {
                this.guiTexture.texture = ((Texture)this.Bike1);
            }
        }
    }
    /// <summary>
    /// Uses the same three-way test as BikeSelectionUp but with the held textures: Bike2Selected,
    /// Bike2Off for bike 1, and Bike2 for bikes 2 to 4.
    /// </summary>
    public virtual void BikeSelectionDown()
    {
        if ((this.BikeSelected == 1))
        {
            if ((this.BikeSelected == this.BikeChangeTo))
            {
                if (this.BikeOneSelected)
                {
                    this.guiTexture.texture = ((Texture)this.Bike2Selected);
                }
                else
                {
                    this.guiTexture.texture = ((Texture)this.Bike2Off);
                }
            }
            else
            {
                this.guiTexture.texture = ((Texture)this.Bike2Off);
            }
        }
        if ((this.BikeSelected == 2))
        {
            if ((this.BikeSelected == this.BikeChangeTo))
            {
                if (this.BikeTwoSelected)
                {
                    this.guiTexture.texture = ((Texture)this.Bike2Selected);
                }
                else
                {
                    this.guiTexture.texture = ((Texture)this.Bike2);
                }
            }
            else
            {
                this.guiTexture.texture = ((Texture)this.Bike2);
            }
        }
        if ((this.BikeSelected == 3))
        {
            if ((this.BikeSelected == this.BikeChangeTo))
            {
                if (this.BikeThreeSelected)
                {
                    this.guiTexture.texture = ((Texture)this.Bike2Selected);
                }
                else
                {
                    this.guiTexture.texture = ((Texture)this.Bike2);
                }
            }
            else
            {
                this.guiTexture.texture = ((Texture)this.Bike2);
            }
        }
        if ((this.BikeSelected == 4))
        {
            if ((this.BikeSelected == this.BikeChangeTo))
            {
                if (this.BikeFourSelected)
                {
                    this.guiTexture.texture = ((Texture)this.Bike2Selected);
                }
                else
                {
                    this.guiTexture.texture = ((Texture)this.Bike2);
                }
            }
            else
            {
                this.guiTexture.texture = ((Texture)this.Bike2);
            }
        }
    }
    /// <summary>
    /// Makes the same choices as BikeSelectionUp. Update calls it right after BikeChosen, so the
    /// released button shows the chosen look straight away.
    /// </summary>
    public virtual void BikeSelectionEnd()
    {
        if ((this.BikeSelected == 1))
        {
            if ((this.BikeSelected == this.BikeChangeTo))
            {
                if (this.BikeOneSelected)
                {
                    this.guiTexture.texture = ((Texture)this.Bike1Selected);
                }
                else
                {
                    this.guiTexture.texture = ((Texture)this.Bike1Off);
                }
            }
            else
            {
                this.guiTexture.texture = ((Texture)this.Bike1Off);
            }
        }
        if ((this.BikeSelected == 2))
        {
            if ((this.BikeSelected == this.BikeChangeTo))
            {
                if (this.BikeTwoSelected)
                {
                    this.guiTexture.texture = ((Texture)this.Bike1Selected);
                }
                else
                {
                    this.guiTexture.texture = ((Texture)this.Bike1);
                }
            }
            else
            {
                this.guiTexture.texture = ((Texture)this.Bike1);
            }
        }
        if ((this.BikeSelected == 3))
        {
            if ((this.BikeSelected == this.BikeChangeTo))
            {
                if (this.BikeThreeSelected)
                {
                    this.guiTexture.texture = ((Texture)this.Bike1Selected);
                }
                else
                {
                    this.guiTexture.texture = ((Texture)this.Bike1);
                }
            }
            else
            {
                this.guiTexture.texture = ((Texture)this.Bike1);
            }
        }
        if ((this.BikeSelected == 4))
        {
            if ((this.BikeSelected == this.BikeChangeTo))
            {
                if (this.BikeFourSelected)
                {
                    this.guiTexture.texture = ((Texture)this.Bike1Selected);
                }
                else
                {
                    this.guiTexture.texture = ((Texture)this.Bike1);
                }
            }
            else
            {
                this.guiTexture.texture = ((Texture)this.Bike1);
            }
        }
    }
    /// <summary>
    /// Redraws after a notification. When Indicator is true, it makes the same choices as
    /// BikeSelectionUp.
    /// </summary>
    public virtual void CheckTexture()
    {
        if (this.Indicator)
        {
            if ((this.BikeSelected == 1))
            {
                if ((this.BikeSelected == this.BikeChangeTo))
                {
                    if (this.BikeOneSelected)
                    {
                        this.guiTexture.texture = ((Texture)this.Bike1Selected);
                    }
                    else
                    {
                        this.guiTexture.texture = ((Texture)this.Bike1Off);
                    }
                }
                else
                {
                    this.guiTexture.texture = ((Texture)this.Bike1Off);
                }
            }
            if ((this.BikeSelected == 2))
            {
                if ((this.BikeSelected == this.BikeChangeTo))
                {
                    if (this.BikeTwoSelected)
                    {
                        this.guiTexture.texture = ((Texture)this.Bike1Selected);
                    }
                    else
                    {
                        this.guiTexture.texture = ((Texture)this.Bike1);
                    }
                }
                else
                {
                    this.guiTexture.texture = ((Texture)this.Bike1);
                }
            }
            if ((this.BikeSelected == 3))
            {
                if ((this.BikeSelected == this.BikeChangeTo))
                {
                    if (this.BikeThreeSelected)
                    {
                        this.guiTexture.texture = ((Texture)this.Bike1Selected);
                    }
                    else
                    {
                        this.guiTexture.texture = ((Texture)this.Bike1);
                    }
                }
                else
                {
                    this.guiTexture.texture = ((Texture)this.Bike1);
                }
            }
            if ((this.BikeSelected == 4))
            {
                if ((this.BikeSelected == this.BikeChangeTo))
                {
                    if (this.BikeFourSelected)
                    {
                        this.guiTexture.texture = ((Texture)this.Bike1Selected);
                    }
                    else
                    {
                        this.guiTexture.texture = ((Texture)this.Bike1);
                    }
                }
                else
                {
                    this.guiTexture.texture = ((Texture)this.Bike1);
                }
            }
        }
        // When the bike is locked, bike 1 shows Bike1Off and every other number, including
        // out-of-range ones, shows Bike1Buy.
        if (!this.Indicator)
        {
            if ((this.BikeSelected == 1))
            {
                this.guiTexture.texture = ((Texture)this.Bike1Off);
            }
            else
            {
                this.guiTexture.texture = ((Texture)this.Bike1Buy);
            }
        }
    }
}
