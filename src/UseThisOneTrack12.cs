/*
 * Drives one on-screen GUITexture button for track 12 that fades in and out, slides sideways to a
 * target x and reports taps. Notifications supply the target x (MoveBackTrackB12,
 * MoveAheadTrackB12), the count that sets the slide direction (CountT), the unlock state (LockedA,
 * LockedB) and the selected track (GUI2SetTrack), while Start also reads the unlock state and
 * selection from PlayerPrefs. Update handles touches and steps the fade, and once the fade-in
 * reaches half alpha it calls Movement every frame until the slide ends. Touches act only while
 * LockedImageOn is true and IsLocked is false, and a release posts ButtonPressedTrack with 12.
 */
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(GUITexture))]
public class UseThisOneTrack12 : MonoBehaviour
{
  private int Tcount = 0;

  public Texture2D uptexture;
  public Texture2D downtexture;
  public Texture2D uptexturelocked;
  public Texture2D downtexturelocked;
  public Texture2D lockedpadlocktexture;
  public Texture2D stoptexture;
  public Texture2D padlock;

  public AudioClip ButtonSound;
  private float ButtonSoundVol = 4f;
  private AudioSource ButtonSoundPlayer;

  /// <summary>
  /// Target x for the slide, taken from the MoveBack/MoveAhead notification data; a value of 0
  /// means hide the button.
  /// </summary>
  private float dpp;
  private bool GUI1;
  private bool GUIstay;
  private bool IsItWorking;
  /// <summary>
  /// Last x the slide reached; compared with dpp to decide whether to keep stepping or snap.
  /// </summary>
  private float pixely;
  /// <summary>
  /// CountNow is the latest count from CountT and Counter is the count the button last settled at;
  /// which one is larger picks the slide direction.
  /// </summary>
  private int CountNow;
  private int Counter;
  /// <summary>
  /// Gate for touch input: false while hidden, fading out or sliding, and true once shown or
  /// settled.
  /// </summary>
  private bool LockedImageOn;
  private bool IsLocked;
  private bool workingon;
  private int selected;
  private int boughtTrack;
  private bool TrackBought;
  private int Tcount2;

  public void Start()
  {
    // Stays hidden until a MoveBack/MoveAhead notification with a positive value enables it.
    guiTexture.enabled = false;
    NotificationCenter.DefaultCenter().AddObserver(this,"MoveBackTrackB12");
    NotificationCenter.DefaultCenter().AddObserver(this,"MoveAheadTrackB12");
    NotificationCenter.DefaultCenter().AddObserver(this,"CountT");
    // Layout runs before pixely is read, so the slide starts from the laid-out x.
    TexturePosition();
    // Starting at 1 means a later CountT value above 1 slides left and a value below 1 slides
    // right.
    Counter = 1;
    dpp = 0;
    pixely = guiTexture.pixelInset.x;
    LockedImageOn = false;
    IsLocked = true;
    workingon=false;
    NotificationCenter.DefaultCenter().AddObserver(this,"WorkingT");
    NotificationCenter.DefaultCenter().AddObserver(this,"GUI2SetTrack");
    selected = 0;

    ButtonSoundPlayer = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
    ButtonSoundPlayer.loop = false;
    ButtonSoundPlayer.playOnAwake = false;
    ButtonSoundPlayer.clip = ButtonSound;
    ButtonSoundPlayer.volume = ButtonSoundVol;

    // Selection is loaded before Locked, so GUI2SetUp shows the stop texture if track 12 is
    // already the saved selection.
    GUI2SetCheck();
    NotificationCenter.DefaultCenter().AddObserver(this,"LockedA");
    NotificationCenter.DefaultCenter().AddObserver(this,"LockedB");
    Locked();
  }

  public void Update ()
  {
    int i = 0;
    // Each touch is tested on its own; every action needs a hit on this texture, LockedImageOn
    // true and IsLocked false.
    while (i < Input.touchCount) {
      Touch touch = Input.GetTouch(i);
      if (touch.phase == TouchPhase.Began)
      if(guiTexture.HitTest(touch.position))
        if(LockedImageOn==true)
          if(IsLocked==false)
        GUI2SetUp();


      // Holding a touch still shows the pressed texture, while a new touch shows the up texture.
      if (touch.phase == TouchPhase.Stationary)
      if(guiTexture.HitTest(touch.position))
        if(LockedImageOn==true)
          if(IsLocked==false)
        GUI2SetDown();


      // A release on the button counts the press, plays the sound, posts track number 12 and
      // restores the up texture.
      if(touch.phase == TouchPhase.Ended)
      if(guiTexture.HitTest(touch.position))
        if(LockedImageOn==true)
          if(IsLocked==false){
          Tcount++;
          ButtonSoundPlayer.Play();
          NotificationCenter.DefaultCenter().PostNotification(this,"ButtonPressedTrack",12);
                GUI2SetUp ();

        }
      i++;
    }

    // Fade-out lowers alpha by 0.5 per second, so from 0.5 it takes about one second; the else
    // branch binds to the inner if and runs only while GUI1 is set.
    if(GUI1)
    if(!(guiTexture.color.a <= 0))
    {
      float _1 = guiTexture.color.a - (Time.deltaTime*0.5f);
      Color _2=guiTexture.color;
      float _add = _1;
      _2.a=_add;
      Color _and = _2;
      guiTexture.color = _and;
    }
    else if(!(guiTexture.color.a > 0))
    {
      // At zero alpha the button is disabled and workingon is cleared, so WorkingT can no longer
      // reopen touch.
      GUI1 = false;
      int _2 = 0;
      Color _3 = guiTexture.color;
      float _4 = _2;
      _3.a=_4;
      Color _5 = _3;
      guiTexture.color = _5;
      guiTexture.enabled = false;
      LockedImageOn = false;
      workingon=false;
    }

    // Fade-in raises alpha by 0.5 per second up to 0.5 (about one second from 0); reaching it
    // clamps alpha and starts Movement through IsItWorking.
    if(GUIstay)
    if(!(guiTexture.color.a >= 0.5f))
    {
      float _1 = guiTexture.color.a + (Time.deltaTime*0.5f);
      Color _2=guiTexture.color;
      float _add = _1;
      _2.a=_add;
      Color _and = _2;
      guiTexture.color = _and;
    }
    else if(!(guiTexture.color.a < 0.5f))
    {
      float _2 = 0.5f;
      Color _3 = guiTexture.color;
      float _4 = _2;
      _3.a=_4;
      Color _5 = _3;
      guiTexture.color = _5;
      IsItWorking = true;
      GUIstay = false;
    }
    // Movement keeps running each frame until it clears IsItWorking.
    if(IsItWorking) Movement();
  }

  /// <summary>
  /// Data 0 starts a fade-out if any alpha is left; a positive value shows a hidden button from
  /// alpha 0 or cancels a fade-out and fades back in; a negative value only updates dpp.
  /// </summary>
  public void MoveBackTrackB12(Notification N)
  {
    bool equal = true;
    dpp = RuntimeServices.UnboxSingle(N.data);
    if(dpp==0){GUIstay = false; if(!(guiTexture.color.a <= 0))
    GUI1=true;}
    else
    if(!(dpp <= 0))
    if(!guiTexture.enabled)
    {
      guiTexture.enabled = true;
      float _2 = 0;
      Color _3 = guiTexture.color;
      float _4 = _2;
      _3.a=_4;
      Color _5 = _3;
      guiTexture.color = _5;
      GUIstay = true;
      LockedImageOn = true;
      workingon=true;
    }
    else if(guiTexture.enabled==equal)
    {
      GUI1 = false;
      GUIstay = true;
    }
  }

  /// <summary>
  /// Handles its data exactly as MoveBackTrackB12 does.
  /// </summary>
  public void MoveAheadTrackB12(Notification N)
  {
    bool equal = true;
    dpp = RuntimeServices.UnboxSingle(N.data);
    if(dpp==0){GUIstay = false; if(!(guiTexture.color.a <= 0))
    GUI1=true;}
    else
    if(!(dpp <= 0))
    if(!guiTexture.enabled)
    {
      guiTexture.enabled = true;
      float _2 = 0;
      Color _3 = guiTexture.color;
      float _4 = _2;
      _3.a=_4;
      Color _5 = _3;
      guiTexture.color = _5;
      GUIstay = true;
      LockedImageOn = true;
      workingon=true;
    }
    else if(guiTexture.enabled==equal)
    {
      GUI1 = false;
      GUIstay = true;
    }
  }


  public void CountT(Notification CC)
  {
    // Only stored here; Movement compares it with Counter once a fade-in has set IsItWorking.
    CountNow = RuntimeServices.UnboxInt32(CC.data);
  }



  /// <summary>
  /// Moves left at 250 px per second when CountNow &gt; Counter and right when it is smaller, until
  /// x passes dpp, then snaps x to dpp, sets Counter to CountNow and stops. Example: from x 400 to
  /// dpp 300 at 60 fps each step is about 4.17 px, so about 24 frames; the last step lands below
  /// 300 and the next frame snaps to 300.
  /// </summary>
  public void Movement()
  {
    if(CountNow > Counter)
    {
      if(!(pixely <= dpp)){

      float _1 = guiTexture.pixelInset.x - Time.deltaTime*250;
      Rect _2=guiTexture.pixelInset;
      float _add = _1;
      _2.x=_add;
      Rect _and = _2;
      guiTexture.pixelInset = _and;

        pixely = guiTexture.pixelInset.x;

        // Touch stays blocked for the whole slide and reopens at the snap.
        LockedImageOn = false;
      }
      else if(!(pixely > dpp)){

        // Also reached on the first call if x already sits at or left of dpp, which jumps the
        // button straight to dpp.
        float _2 = dpp;
        Rect _3 = guiTexture.pixelInset;
        float _4 = _2;
        _3.x=_4;
        Rect _5 = _3;
        guiTexture.pixelInset = _5;

        IsItWorking=false;
        pixely = dpp;
        Counter = CountNow;

        LockedImageOn = true;
      }
    }
    else if(CountNow < Counter)
    {
      if(!(pixely >= dpp)){

        float _1 = guiTexture.pixelInset.x + Time.deltaTime*250;
        Rect _2=guiTexture.pixelInset;
        float _4 = _1;
        _2.x=_4;
        Rect _5 =_2;
        guiTexture.pixelInset = _5;

        pixely = guiTexture.pixelInset.x;

        LockedImageOn = false;
      }
      else if(!(pixely < dpp))
      {

        float _2 = dpp;
        Rect _3 =guiTexture.pixelInset;
        float _4 = _2;
        _3.x=_4;
        Rect _5 = _3;
        guiTexture.pixelInset = _5;

        IsItWorking=false;
        pixely = dpp;
        Counter = CountNow;

        LockedImageOn=true;
      }
    }
    else if(CountNow == Counter)
      IsItWorking = false;
  }


  public void TexturePosition()
  {
    // Worked example at 1024 by 768: RightSpace = 140 + 204.8 = 344.8, ButtonWidth is about 165,
    // so x = 1024 − 344.8 + 20.625, or about 699.8.
    float RightSpace = ((Screen.width/100f)*13.671875f) + ((Screen.width/100f)*20);
    float ButtonWidth = (Screen.width/100f)*16.113281f;
    float X2 = Screen.width-RightSpace + (ButtonWidth/8);

    // Rect is a struct returned by value, so each field is changed on a copy and written back.
    Rect _1 = guiTexture.pixelInset;
    float _2 = X2;
    _1.x=_2;
    Rect _3 = _1;
    guiTexture.pixelInset = _3;

    // At height 768 this is 108 px, and the height set below is about 51.75 px.
    float UpOffset = (Screen.height/100f)*14.0625f;

    Rect _4=guiTexture.pixelInset;
    float _5 = UpOffset;
    _4.y=_5;
    Rect _6 = _4;
    guiTexture.pixelInset = _6;

    float _7 = (Screen.width/100f)*16.113281f;
    Rect _8=guiTexture.pixelInset;
    float _add = _7;
    _8.width=_add;
    Rect _and = _8;
    guiTexture.pixelInset = _and;

    float ButtonHeight = (Screen.height/100f)*6.7382812f;

    Rect _10 =guiTexture.pixelInset;
    float _11 = ButtonHeight;
    _10.height=_11;
    Rect _12 = _10;
    guiTexture.pixelInset = _12;

  }

  public void WorkingT()
  {
    // Reopens touch only while the button was shown by a notification and has not faded out since.
    if(workingon)
      LockedImageOn=true;
  }


  public void GUI2SetCheck()
  {
    // A missing key means selection 0, so no track counts as selected.
    if(PlayerPrefs.HasKey("TrackSelected"))
      selected = PlayerPrefs.GetInt("TrackSelected");
    else if(!PlayerPrefs.HasKey("TrackSelected"))
      selected = 0;
  }

  public void LockedA(Notification N)
  {
    Tcount2 = RuntimeServices.UnboxInt32(N.data);

    // Unlocks when the count in the data is 11 or more; otherwise it shows the padlock texture and
    // blocks touch.
    if(Tcount2>=11)
    {
      IsLocked=false;
      GUI2SetUp();

    }
    else
    {
      guiTexture.texture=lockedpadlocktexture;
      IsLocked=true;
    }
  }
  public void LockedB()
  {
    // PlayerPrefs.GetInt returns 0 for a missing key, so an unsaved Track11 flag leaves the button
    // locked; Locked makes the same check at start.
    if(PlayerPrefs.GetInt("Track11")==1)
    {
      IsLocked=false;
      GUI2SetUp();

    }
    else
    {
      guiTexture.texture=lockedpadlocktexture;
      IsLocked=true;
    }
  }

  public void Locked()
  {
    if(PlayerPrefs.GetInt("Track11")==1)
    {
      IsLocked=false;
      GUI2SetUp();

    }
    else
    {
      guiTexture.texture=lockedpadlocktexture;
      IsLocked=true;
    }
  }

  public void GUI2SetCheckBought()
  {
    // TrackBought is true only when the Track12 key holds exactly 1.
    if(PlayerPrefs.HasKey("Track12"))
    {
      if(PlayerPrefs.GetInt("Track12")==1)
        TrackBought = true;
      else if(PlayerPrefs.GetInt("Track12")!=1)
        TrackBought = false;
    }
    else if(!PlayerPrefs.HasKey("Track12"))
      TrackBought = false;
  }

  public void GUI2SetTrack(Notification T)
  {
    // The selection is stored even while locked, so the right texture appears once the button is
    // unlocked.
    selected = RuntimeServices.UnboxInt32(T.data);
    if(IsLocked==false)
    {
      GUI2SetUp();
    }
  }

  /// <summary>
  /// The selected track gets the stop texture; for any other selection the bought flag is read
  /// again each time to choose the normal or locked-look up texture.
  /// </summary>
  public void GUI2SetUp()
  {
    if(selected==12)
    {
      guiTexture.texture = stoptexture;
    }
    else
    {
      GUI2SetCheckBought();
    if(TrackBought)
      guiTexture.texture = uptexture;
    else if(!TrackBought)
      guiTexture.texture = uptexturelocked;
    }
  }

  /// <summary>
  /// Uses the TrackBought value cached by the last GUI2SetUp instead of reading PlayerPrefs again;
  /// when track 12 is selected it shows the padlock texture while held.
  /// </summary>
  public void GUI2SetDown()
  {
    if(selected==12)
    {
      guiTexture.texture = padlock;
    }
    else if(TrackBought)
      guiTexture.texture = downtexture;
    else if(!TrackBought)
      guiTexture.texture = downtexturelocked;
  }

  /// <summary>
  /// Sets TrackBought only for data 12, and the next GUI2SetUp replaces it with the PlayerPrefs
  /// value.
  /// </summary>
  public void BoughtTrack(Notification I)
  {
    boughtTrack = RuntimeServices.UnboxInt32(I.data);
    if(boughtTrack==12)
      TrackBought = true;
  }

}
