/*
 * Runs one tappable GUITexture button that starts hidden and untouchable and places itself
 * relative to the right edge of the screen. A completed tap plays a sound and posts
 * "ButtonPressedBike" with 2. It shows its "chosen" textures when the stored choice is 2.
 * MoveBackBikeB2 or MoveAheadBikeB2 carries a goal x: a positive goal enables the button and fades
 * it in to half alpha, then it slides in the direction set by the latest Count value against the
 * one stored when the previous slide ended. A zero goal fades the button out and disables it.
 */
using Boo.Lang.Runtime;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
[RequireComponent(typeof(GUITexture))]
public class UseThisOneBike2 : MonoBehaviour
{
    private int Count1 = 0;
    public Texture2D TextureEnabled;
    public Texture2D TextureDisabled;
    public Texture2D TextureChosenEnabled;
    public Texture2D TextureChosenDisabled;
    public AudioClip ButtonSound;
    private float NormalVolume = 4f;
    private AudioSource Button;
    private float PixelInsetX;
    private bool Depressed_ = false;
    private bool NotDepressed__ = false;
    /// <summary>
    /// Set when the fade-in reaches 0.5; Update then calls Movement every frame until it clears.
    /// </summary>
    private bool PixelOn = false;
    private float GoalPosition;
    /// <summary>
    /// Last Count value; compared with PixelPrevious, larger slides left, smaller slides right,
    /// equal does not move.
    /// </summary>
    private int PixelCurrent = 0;
    private int PixelPrevious = 0;
    private bool TouchesEnabled = false;
    private bool ButtonWork = false;
    /// <summary>
    /// Chooses the "chosen" textures when it equals 2.
    /// </summary>
    private int WheelChoice = 0;
    public IEnumerator Start()
    {
        // Starts disabled with touches off. ButtonWork is still true, so a WorkingB notification
        // can turn touches on before any goal arrives.
        guiTexture.enabled = false;
        NotificationCenter.DefaultCenter().AddObserver(this, "MoveBackBikeB2");
        NotificationCenter.DefaultCenter().AddObserver(this, "MoveAheadBikeB2");
        NotificationCenter.DefaultCenter().AddObserver(this, "Count");
        TexturePosition();
        // While PixelCurrent is 0, a first slide without a Count value moves right.
        PixelPrevious = 1;
        GoalPosition = 0f;
        PixelInsetX = guiTexture.pixelInset.x;
        TouchesEnabled = false;
        ButtonWork = true;
        NotificationCenter.DefaultCenter().AddObserver(this, "WorkingB");
        NotificationCenter.DefaultCenter().AddObserver(this, "GUI2Set");
        Button = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
        Button.loop = false;
        Button.playOnAwake = false;
        Button.clip = ButtonSound;
        Button.volume = NormalVolume;
        GUI2SetCheck();
        // The final texture reflects WheelChoice as it stands 0.26 s later, including any GUI2Set
        // received meanwhile.
        yield return new WaitForSeconds(0.26f);
        GUI2SetUp();
    }
    public void Update()
    {
        int i = 0;
        Touch touch;
        // Every touch is hit-tested each frame: Began restores the normal texture, Stationary
        // shows the pressed one, and Ended over the button is a tap.
        while (i < Input.touchCount)
        {
            touch = Input.GetTouch(i);
            if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position) && TouchesEnabled)
                GUI2SetUp();
            if (touch.phase == TouchPhase.Stationary && guiTexture.HitTest(touch.position) && TouchesEnabled)
                GUI2SetDown();
            if (touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position) && TouchesEnabled)
            {
                Count1++;
                Button.Play();
                // Posts 2 so listeners can tell which button was tapped.
                NotificationCenter.DefaultCenter().PostNotification(this, "ButtonPressedBike", 2);
                GUI2SetUp();
            }
            i++;
        }
        if (Depressed_)
        {
            // Loses 0.5 alpha per second. At zero it disables the texture and clears ButtonWork,
            // so WorkingB cannot re-enable touches until a positive goal arrives.
            if (guiTexture.color.a > 0)
            {
                Color color = guiTexture.color;
                color.a = guiTexture.color.a - Time.deltaTime * 0.5f;
                guiTexture.color = color;
            }
            if (guiTexture.color.a <= 0)
            {
                Depressed_ = false;
                Color color2 = guiTexture.color;
                color2.a = 0f;
                guiTexture.color = color2;
                guiTexture.enabled = false;
                ButtonWork = false;
                TouchesEnabled = false;
            }
        }
        if (NotDepressed__)
        {
            // Fades in only to 0.5; once there, the slide starts in the same frame.
            if (guiTexture.color.a < 0.5f)
            {
                Color color3 = guiTexture.color;
                color3.a = guiTexture.color.a + Time.deltaTime * 0.5f;
                guiTexture.color = color3;
            }
            if (guiTexture.color.a >= 0.5f)
            {
                Color color4 = guiTexture.color;
                color4.a = 0.5f;
                guiTexture.color = color4;
                PixelOn = true;
                NotDepressed__ = false;
            }
        }
        if (PixelOn)
            Movement();
    }
    /// <summary>
    /// For a positive goal, Depressed_ is cleared first, so any fade-out stops. The fade-in then
    /// resumes from the current alpha, or from 0 if the texture had been disabled. A zero goal
    /// fades out only while alpha is above 0. A negative goal just changes the target of a slide in
    /// progress.
    /// </summary>
    public void MoveBackBikeB2(Notification notification)
    {
        GoalPosition = RuntimeServices.UnboxSingle(notification.data);
        if (GoalPosition == 0 && guiTexture.color.a > 0)
        {
            Depressed_ = true;
            NotDepressed__ = false;
        }
        if (GoalPosition > 0)
        {
            Depressed_ = false;
            if (!guiTexture.enabled)
            {
                guiTexture.enabled = true;
                Color color = guiTexture.color;
                color.a = 0f;
                guiTexture.color = color;
                NotDepressed__ = true;
                TouchesEnabled = true;
                ButtonWork = true;
            }
            if (guiTexture.enabled)
                NotDepressed__ = true;
        }
    }
    /// <summary>
    /// Behaves exactly like MoveBackBikeB2.
    /// </summary>
    public void MoveAheadBikeB2(Notification notification)
    {
        GoalPosition = RuntimeServices.UnboxSingle(notification.data);
        if (GoalPosition == 0 && guiTexture.color.a > 0)
        {
            Depressed_ = true;
            NotDepressed__ = false;
        }
        if (GoalPosition > 0)
        {
            Depressed_ = false;
            if (!guiTexture.enabled)
            {
                guiTexture.enabled = true;
                Color color = guiTexture.color;
                color.a = 0f;
                guiTexture.color = color;
                NotDepressed__ = true;
                TouchesEnabled = true;
                ButtonWork = true;
            }
            if (guiTexture.enabled)
                NotDepressed__ = true;
        }
    }
    /// <summary>
    /// Only stores the value; Movement reads it on the next slide.
    /// </summary>
    public void Count(Notification notification) => PixelCurrent = RuntimeServices.UnboxInt32(notification.data);

    /// <summary>
    /// Moves 250 px per second, then snaps to the goal and copies PixelCurrent into PixelPrevious.
    /// Example: with counts 1 and 2, x 600 and goal 700, it moves right for about 0.4 s. With goal
    /// 500 instead, the x &gt;= goal test snaps it to 500 at once. Touches are off while it moves.
    /// </summary>
    public void Movement()
    {
        if (PixelCurrent > PixelPrevious)
        {
            if (PixelInsetX > GoalPosition)
            {
                Rect pixelInset = guiTexture.pixelInset;
                pixelInset.x = guiTexture.pixelInset.x - Time.deltaTime * 250f;
                guiTexture.pixelInset = pixelInset;
                PixelInsetX = guiTexture.pixelInset.x;
                TouchesEnabled = false;
            }
            if (PixelInsetX <= GoalPosition)
            {
                Rect pixelInset2 = guiTexture.pixelInset;
                pixelInset2.x = GoalPosition;
                guiTexture.pixelInset = pixelInset2;
                PixelOn = false;
                PixelInsetX = GoalPosition;
                PixelPrevious = PixelCurrent;
                TouchesEnabled = true;
            }
        }
        if (PixelCurrent < PixelPrevious)
        {
            if (PixelInsetX < GoalPosition)
            {
                Rect pixelInset3 = guiTexture.pixelInset;
                pixelInset3.x = guiTexture.pixelInset.x + Time.deltaTime * 250f;
                guiTexture.pixelInset = pixelInset3;
                PixelInsetX = guiTexture.pixelInset.x;
                TouchesEnabled = false;
            }
            if (PixelInsetX >= GoalPosition)
            {
                Rect pixelInset4 = guiTexture.pixelInset;
                pixelInset4.x = GoalPosition;
                guiTexture.pixelInset = pixelInset4;
                PixelOn = false;
                PixelInsetX = GoalPosition;
                PixelPrevious = PixelCurrent;
                TouchesEnabled = true;
            }
        }
        // Equal counts end the slide without moving.
        if (PixelCurrent == PixelPrevious)
            PixelOn = false;
    }
    /// <summary>
    /// On a 1024 x 768 screen, x = 1024 - (140 + 204.8) + 20.625 ≈ 699.8, with y = 416, width ≈ 165
    /// and height ≈ 51.75.
    /// </summary>
    public void TexturePosition()
    {
        Rect pixelInset = guiTexture.pixelInset;
        pixelInset.x = Screen.width - (Screen.width / 100f * 13.671875f + Screen.width / 100f * 20f) + Screen.width / 100f * 16.113281f / 8f;
        guiTexture.pixelInset = pixelInset;
        Rect pixelInset2 = guiTexture.pixelInset;
        pixelInset2.y = Screen.height / 100f * 54.166668f;
        guiTexture.pixelInset = pixelInset2;
        Rect pixelInset3 = guiTexture.pixelInset;
        pixelInset3.width = Screen.width / 100f * 16.113281f;
        guiTexture.pixelInset = pixelInset3;
        Rect pixelInset4 = guiTexture.pixelInset;
        pixelInset4.height = Screen.height / 100f * 6.7382812f;
        guiTexture.pixelInset = pixelInset4;
    }
    /// <summary>
    /// Re-enables touches only while ButtonWork holds.
    /// </summary>
    public void WorkingB()
    {
        if (ButtonWork)
            TouchesEnabled = true;
    }
    /// <summary>
    /// Falls back to 0, which shows the plain textures, when nothing has been saved.
    /// </summary>
    public void GUI2SetCheck() => WheelChoice = PlayerPrefs.HasKey("BikeChosen") ? PlayerPrefs.GetInt("BikeChosen") : 0;
    /// <summary>
    /// Takes an int choice and applies it to the texture at once.
    /// </summary>
    public void GUI2Set(Notification notification)
    {
        WheelChoice = RuntimeServices.UnboxInt32(notification.data);
        GUI2SetUp();
    }
    public void GUI2SetUp()
    {
        if (WheelChoice == 2)
            guiTexture.texture = TextureChosenEnabled;
        else
            guiTexture.texture = TextureEnabled;
    }
    /// <summary>
    /// Pressed texture, used while a touch is held still over the button.
    /// </summary>
    public void GUI2SetDown()
    {
        if (WheelChoice == 2)
            guiTexture.texture = TextureChosenDisabled;
        else
            guiTexture.texture = TextureDisabled;
    }
    public void Main()
    {
    }
}
