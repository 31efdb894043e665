/*
 * Runs one tappable GUITexture button that lays itself out as percentages of the screen and swaps
 * between four textures as it is touched. A completed tap plays a sound and posts
 * "ButtonPressedBike" with the value 1. Notifications named MoveBackBikeB1 and MoveAheadBikeB1
 * carry a goal x position. A zero goal fades the button out and disables it; a positive goal fades
 * it in to half alpha and then slides it toward the goal. The slide direction comes from comparing
 * the latest "Count" value with the one stored when the previous slide ended, so Count must arrive
 * before the fade-in finishes.
 */
using Boo.Lang.Runtime;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
[RequireComponent(typeof(GUITexture))]
public class UseThisOneBike1 : MonoBehaviour
{
    private int Count1 = 0;
    public Texture2D TextureEnabled;
    public Texture2D TextureDisabled;
    public Texture2D TextureChosenEnabled;
    public Texture2D TextureChosenDisabled;
    public AudioClip ButtonSound;
    private float NormalVolume = 4f;
    private AudioSource Button;
    /// <summary>
    /// Cached copy of pixelInset.x; Movement keeps it equal to the last x it wrote.
    /// </summary>
    private float PixelInsetX;
    /// <summary>
    /// True while fading out at 0.5 alpha per second.
    /// </summary>
    private bool Depressed_ = false;
    /// <summary>
    /// True while fading in toward alpha 0.5; reaching it sets PixelOn so the slide starts.
    /// </summary>
    private bool NotDepressed__ = false;
    private bool PixelOn = false;
    /// <summary>
    /// Target x from the last move notification; zero also means hide.
    /// </summary>
    private float GoalPosition;
    /// <summary>
    /// Last value from the Count notification; larger than PixelPrevious slides left, smaller
    /// slides right, equal does not move.
    /// </summary>
    private int PixelCurrent = 0;
    private int PixelPrevious = 0;
    private bool TouchesEnabled = false;
    /// <summary>
    /// Lets WorkingB turn touches back on; cleared when a fade-out finishes.
    /// </summary>
    private bool ButtonWork = false;
    private int WheelChoice = 0;
    public IEnumerator Start()
    {
        guiTexture.enabled = true;
        NotificationCenter.DefaultCenter().AddObserver(this, "MoveBackBikeB1");
        NotificationCenter.DefaultCenter().AddObserver(this, "MoveAheadBikeB1");
        NotificationCenter.DefaultCenter().AddObserver(this, "Count");
        TexturePosition();
        // With PixelCurrent still 0, a goal that arrives before any Count notification slides the
        // button right.
        PixelPrevious = 1;
        GoalPosition = 0f;
        PixelInsetX = guiTexture.pixelInset.x;
        TouchesEnabled = true;
        ButtonWork = true;
        NotificationCenter.DefaultCenter().AddObserver(this, "WorkingB");
        NotificationCenter.DefaultCenter().AddObserver(this, "GUI2Set");
        // Gives the button its own non-looping AudioSource for the tap sound.
        Button = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
        Button.loop = false;
        Button.playOnAwake = false;
        Button.clip = ButtonSound;
        Button.volume = NormalVolume;
        GUI2SetCheck();
        // After 0.26 s the texture is picked from whatever WheelChoice then holds, whether it came
        // from PlayerPrefs or from a later GUI2Set.
        yield return new WaitForSeconds(0.26f);
        GUI2SetUp();
    }
    public void Update()
    {
        int i = 0;
        Touch touch;
        // Each touch is hit-tested at its current position. Began shows the normal texture,
        // Stationary shows the pressed one, and a touch ending over the button counts as a tap; a
        // touch that moves keeps its texture.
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
                NotificationCenter.DefaultCenter().PostNotification(this, "ButtonPressedBike", 1);
                GUI2SetUp();
            }
            i++;
        }
        if (Depressed_)
        {
            // From alpha 0.5 this takes about one second. At zero the texture is disabled and both
            // touch flags are cleared, so WorkingB cannot turn touches on until a positive goal
            // arrives.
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
            // If alpha is already 0.5, PixelOn is set and Movement runs in this same Update.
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
    /// Zero starts a fade-out only while the button is still visible. A positive goal re-enables a
    /// hidden button at alpha 0, or restarts the fade-in of a visible one. A negative goal only
    /// changes the target of a slide already under way.
    /// </summary>
    public void MoveBackBikeB1(Notification notification)
    {
        GoalPosition = RuntimeServices.UnboxSingle(notification.data);
        if (GoalPosition == 0 && guiTexture.color.a > 0)
        {
            Depressed_ = true;
            NotDepressed__ = false;
        }
        if (GoalPosition > 0)
        {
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
            // This also runs right after the block above, so Depressed_ is cleared in both cases.
            if (guiTexture.enabled)
            {
                NotDepressed__ = true;
                Depressed_ = false;
            }
        }
    }
    /// <summary>
    /// Handled exactly like MoveBackBikeB1.
    /// </summary>
    public void MoveAheadBikeB1(Notification notification)
    {
        GoalPosition = RuntimeServices.UnboxSingle(notification.data);
        if (GoalPosition == 0 && guiTexture.color.a > 0)
        {
            Depressed_ = true;
            NotDepressed__ = false;
        }
        if (GoalPosition > 0)
        {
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
            {
                NotDepressed__ = true;
                Depressed_ = false;
            }
        }
    }
    public void Count(Notification notification) => PixelCurrent = RuntimeServices.UnboxInt32(notification.data);

    /// <summary>
    /// Moves at 250 px per second and snaps to GoalPosition once it reaches or passes it, then
    /// stores PixelCurrent as PixelPrevious. The counts set the direction, not the goal. Example:
    /// with counts 3 and 2, x 400 and goal 150, it moves left for about one second; with goal 500
    /// instead, it snaps there at once. Touches stay off while it moves.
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
        // Equal counts, such as a goal with no new Count value, end the slide with no movement.
        if (PixelCurrent == PixelPrevious)
            PixelOn = false;
    }
    /// <summary>
    /// On a 1024 x 768 screen this gives x ≈ 140 + 165/8 ≈ 160.6, y = 416, width ≈ 165 and height ≈
    /// 51.75 pixels.
    /// </summary>
    public void TexturePosition()
    {
        Rect pixelInset = guiTexture.pixelInset;
        pixelInset.x = Screen.width / 100f * 13.671875f + Screen.width / 100f * 16.113281f / 8f;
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
    public void WorkingB()
    {
        if (ButtonWork)
            TouchesEnabled = true;
    }
    /// <summary>
    /// When no choice has been saved it falls back to 0, which shows the plain textures.
    /// </summary>
    public void GUI2SetCheck() => WheelChoice = PlayerPrefs.HasKey("BikeChosen") ? PlayerPrefs.GetInt("BikeChosen") : 0;
    public void GUI2Set(Notification notification)
    {
        WheelChoice = RuntimeServices.UnboxInt32(notification.data);
        GUI2SetUp();
    }
    public void GUI2SetUp()
    {
        if (WheelChoice == 1)
            guiTexture.texture = TextureChosenEnabled;
        else
            guiTexture.texture = TextureEnabled;
    }
    public void GUI2SetDown()
    {
        if (WheelChoice == 1)
            guiTexture.texture = TextureChosenDisabled;
        else
            guiTexture.texture = TextureDisabled;
    }
    public void Main()
    {
    }
}
