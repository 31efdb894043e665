/*
 * Fades and slides a GUITexture on NotificationCenter messages: it starts hidden, fades to alpha
 * 0.5 once a positive target x arrives, then slides to that x, or it fades out and disables on a
 * target of 0. Start fixes its rectangle from the screen size, subscribes to MoveBackTrackI21,
 * MoveAheadTrackI21 and CountT, and polls the Track21 PlayerPrefs key every second to choose
 * between Lesson29 and ImageEnd. Movement takes its direction from the CountT index versus the
 * last settled index, and posts WorkingT with that index after settling.
 */
using UnityEngine;

[System.Serializable]
public class Track21 : MonoBehaviour {

public Texture2D Lesson29;
public Texture2D Lesson30;
public Texture2D ImageEnd;

private float FirstPosition;
private bool StartAnim;
private bool EndAnim;
private bool Movebool;
private float FirstPixelInset;
/// <summary>
/// Written only by CountT and read by Movement; when it equals SecondNumber, no slide happens.
/// </summary>
private int FirstNumber;
private int SecondNumber;
private float MovePosition;

public void Start () {

    NotificationCenter.DefaultCenter().AddObserver(this, "MoveBackTrackI21");
    NotificationCenter.DefaultCenter().AddObserver(this, "MoveAheadTrackI21");
    NotificationCenter.DefaultCenter().AddObserver(this, "CountT");

    TexturePosition ();

    SecondNumber = 1;
    FirstPosition = 0;
    // Seeded after TexturePosition so the first Movement comparison starts from the placed x.
    FirstPixelInset = guiTexture.pixelInset.x;

    // Stays disabled until a move handler receives a positive target.
    guiTexture.enabled = false;

    LockedImage ();
    // The immediate call sets the texture at once, and the repeat picks up later PlayerPrefs
    // changes every second.
    InvokeRepeating("LockedImage", 1, 1);
}

public void Update () {
    // The inner if and its else run only while StartAnim is true. Fading from 0.5 at 0.5 per
    // second takes about one second before the texture is disabled.
    if (StartAnim)
        if (guiTexture.color.a > 0) {
        float StartFadeOut = guiTexture.color.a;
        StartFadeOut -= Time.deltaTime * 0.5f;
        Color ColorStartFadeOut = guiTexture.color;
        ColorStartFadeOut.a = StartFadeOut;
        guiTexture.color = ColorStartFadeOut;
    } else if (guiTexture.color.a <= 0) {
        StartAnim = false;
        float FadeOutTo0 = 0;
        Color ColorFadeOutTo0 = guiTexture.color;
        ColorFadeOutTo0.a = FadeOutTo0;
        guiTexture.color = ColorFadeOutTo0;
        guiTexture.enabled = false;
    }
    
    // From alpha 0, reaching 0.5 takes about a second; the overshoot is clamped to 0.5, and
    // Movebool then starts the slide on the same frame.
    if (EndAnim)
        if (guiTexture.color.a < 0.5f) {
        float FadeIn = guiTexture.color.a;
        FadeIn += Time.deltaTime * 0.5f;
        Color ColorFadeIn = guiTexture.color;
        ColorFadeIn.a = FadeIn;
        guiTexture.color = ColorFadeIn;
    } else if (guiTexture.color.a >= 0.5f) {
        float MaximalAlfa = 0.5f;
        Color ColorUpAlfa = guiTexture.color;
        ColorUpAlfa.a = MaximalAlfa;
        guiTexture.color = ColorUpAlfa;
        Movebool = true;
        EndAnim = false;
    }

    if (Movebool)
        Movement ();

}

public void LockedImage () {
    // GetInt gives 0 for an absent key, so ImageEnd shows until Track21 is stored as 1.
    if (PlayerPrefs.GetInt("Track21") == 1)
        guiTexture.texture = Lesson29;
    else
        guiTexture.texture = ImageEnd;
}

/// <summary>
/// For 800x600: x = 800 - (109.375 + 160) = 530.625, y ≈ 156.25, size 160 by 120.
/// </summary>
public void TexturePosition () {

// X position
        float PositionX = (Screen.width - (13.671875f * (Screen.width / 100f) + (20 * (Screen.width / 100f))));
        // The inset is a struct property, so it is read into a local, changed and assigned back.
        Rect TexturePositionX = guiTexture.pixelInset;
        TexturePositionX.x = PositionX;
        guiTexture.pixelInset = TexturePositionX;

// Y position
        float PositionY = (Screen.height / 100f * 26.041666f);
        Rect TexturePositionY = guiTexture.pixelInset;
        TexturePositionY.y = PositionY;
        guiTexture.pixelInset = TexturePositionY;

// Width 
        float PositionWidth = (Screen.width / 100f * 20);
        Rect TexPosWidth = guiTexture.pixelInset;
        TexPosWidth.width = PositionWidth;
        guiTexture.pixelInset = TexPosWidth;

// Height 
        float PositionHeight = (Screen.height / 100f * 20);
        Rect TexPosHeight = guiTexture.pixelInset;
        TexPosHeight.height = PositionHeight;
        guiTexture.pixelInset = TexPosHeight;
    }

public void MoveBackTrackI21 (Notification a) {
    bool Bool = true;
        // A target of 0 fades out only when alpha is above 0. A positive target fades in, from 0
        // if hidden, and clears any fade-out already running.
        MovePosition = System.Convert.ToSingle(a.data);
        if (MovePosition == 0) {
            if (guiTexture.color.a > 0) {
                StartAnim = true;
                EndAnim = false;
            }
        } else if (MovePosition > 0) {
            if (guiTexture.enabled == false) {
                guiTexture.enabled = true;
                float ALfa0 = 0 ;
                Color Color0 = guiTexture.color;
                Color0.a = ALfa0;
                guiTexture.color = Color0;
                EndAnim = true;
                }
            else
                if (guiTexture.enabled == Bool) {
                    EndAnim = true;
                    StartAnim = false;
                }

            }
}

public void MoveAheadTrackI21 (Notification a) {
    bool Bool = true;
        MovePosition = System.Convert.ToSingle(a.data);
        if (MovePosition == 0) {
            if (guiTexture.color.a > 0) {
                StartAnim = true;
                EndAnim = false;
            }
        } else if (MovePosition > 0) {
            if (guiTexture.enabled == false) {
                guiTexture.enabled = true;
                float ALfa0 = 0 ;
                Color Color0 = guiTexture.color;
                Color0.a = ALfa0;
                guiTexture.color = Color0;
                EndAnim = true;
            }
            else
                if (guiTexture.enabled == Bool) {
                    EndAnim = true;
                    StartAnim = false;
                }

            }
}

/// <summary>
/// Sets the index Movement steers by; if it arrives after the slide has started, the direction test
/// uses the new value on the next frame.
/// </summary>
public void CountT (Notification a) {
    FirstNumber = System.Convert.ToInt32(a.data);
}

public void Movement () {
    if (FirstNumber > SecondNumber) {
        // A higher index slides left at 250 pixels per second; once x is at or left of the target,
        // it snaps there, stores the index and posts WorkingT.
        if (FirstPixelInset > MovePosition) {
            float Move = guiTexture.pixelInset.x;
            Move -= Time.deltaTime * 250;
            Rect Move2 = guiTexture.pixelInset;
            Move2.x = Move;
            guiTexture.pixelInset = Move2;
            FirstPixelInset = guiTexture.pixelInset.x;
        } else if (FirstPixelInset <= MovePosition) {
            float delta = MovePosition;
            Rect Move4 = guiTexture.pixelInset;
            Move4.x = delta;
            guiTexture.pixelInset = Move4;
            Movebool = false;
            FirstPixelInset = MovePosition;
            SecondNumber = FirstNumber;
// Замораживаем номер, чтобы при нажатии на стрелочку НАПЕРЕД - иконка НЕ уезжала дальше, чем на следующую иконку
           NotificationCenter.DefaultCenter().PostNotification(this, "WorkingT", FirstNumber); 
        }
    } else if (FirstNumber < SecondNumber) {
        // A lower index slides right the same way until x reaches or passes the target.
        if (FirstPixelInset < MovePosition) {
            float Move3 = guiTexture.pixelInset.x;
            Move3 += Time.deltaTime * 250;
            Rect Move4 = guiTexture.pixelInset;
            Move4.x = Move3;
            guiTexture.pixelInset = Move4;
            FirstPixelInset = guiTexture.pixelInset.x;
        } else if (FirstPixelInset >= MovePosition) {
            float delta = MovePosition;
            Rect Move4 = guiTexture.pixelInset;
            Move4.x = delta;
            guiTexture.pixelInset = Move4;
            Movebool = false;
            FirstPixelInset = MovePosition;
            SecondNumber = FirstNumber;
// Замораживаем номер, чтобы при нажатии на стрелочку НАПЕРЕД - иконка НЕ уезжала дальше, чем на следующую иконку
            NotificationCenter.DefaultCenter().PostNotification(this, "WorkingT", FirstNumber); 
        }

    } else if (FirstNumber == SecondNumber)
        Movebool = false;

}

}
