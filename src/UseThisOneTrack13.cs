/*
 * Runs one GUITexture button for track 13 that fades in on a positive target x, fades out on 0,
 * slides horizontally to that target and reports taps. MoveBackTrackB13 and MoveAheadTrackB13 set
 * the target and start the fades, CountT sets the count that decides slide direction, and LockedA,
 * LockedB and the saved Track12 flag decide whether touches are accepted. Update steps the fades,
 * and reaching half alpha hands control to Movement each frame until the slide settles. A release
 * on an unlocked, settled button plays the sound and posts ButtonPressedTrack with 13.
 */
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(GUITexture))]
public class UseThisOneTrack13 : MonoBehaviour
{
  private int Tcount;

  public Texture2D uptexture;
  public Texture2D downtexture;
  public Texture2D uptexturelocked;
  public Texture2D downtexturelocked;
  public Texture2D stoptexture;
  public Texture2D lockedpadlocktexture;
  public Texture2D padlock;
  public AudioClip ProtrackPickerButtonSound;
  private float ProtrackPickerButtonSoundVol = 4f;
  private AudioSource ProtrackPickerButtonSoundPlayer;

  /// <summary>
  /// Target x from the MoveBack/MoveAhead data; 0 hides the button, and a positive value shows it
  /// and becomes the slide destination.
  /// </summary>
  private float dpp;
  private bool GUI1;
  private bool GUIstay;
  private bool IsItWorking;
  /// <summary>
  /// Current slide position; it starts at the laid-out x and ends equal to dpp.
  /// </summary>
  private float pixely;
  private int CountNow;
  /// <summary>
  /// Count at which the button last came to rest; a CountNow above it slides left and one below it
  /// slides right.
  /// </summary>
  private int Counter;
  /// <summary>
  /// Touch is accepted only while this is true; fading out and sliding clear it.
  /// </summary>
  private bool LockedImageOn;
  private bool IsLocked;
  /// <summary>
  /// Set when a notification shows the button and cleared when it fades out fully; WorkingT reads
  /// it.
  /// </summary>
  private bool workingon;
  private int selected;
  private int boughtTrack;
  private bool TrackBought;
  private int Tcount2;

  public void Start()
  {
    // Hidden until a positive target arrives through MoveBack/MoveAhead.
    guiTexture.enabled = false;
    NotificationCenter.DefaultCenter().AddObserver(this,"MoveBackTrackB13");
    NotificationCenter.DefaultCenter().AddObserver(this,"MoveAheadTrackB13");
    NotificationCenter.DefaultCenter().AddObserver(this,"CountT");

    // Must come before pixely is set so the slide measures from the laid-out x.
    TexturePosition();
    // With Counter at 1, a CountT of 2 or more slides left and 0 or less slides right.
    Counter = 1;
    dpp = 0;
    pixely = guiTexture.pixelInset.x;
    LockedImageOn = false;
    IsLocked = true;
    workingon=false;
    NotificationCenter.DefaultCenter().AddObserver(this,"WorkingT");
    NotificationCenter.DefaultCenter().AddObserver(this,"GUI2SetTrack");
    selected = 0;

    ProtrackPickerButtonSoundPlayer = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
    ProtrackPickerButtonSoundPlayer.loop = false;
    ProtrackPickerButtonSoundPlayer.playOnAwake = false;
    ProtrackPickerButtonSoundPlayer.clip = ProtrackPickerButtonSound;
    ProtrackPickerButtonSoundPlayer.volume = ProtrackPickerButtonSoundVol;

    // Loading the selection first lets Locked draw the stop texture if track 13 is already the
    // saved selection.
    GUI2SetCheck();
    NotificationCenter.DefaultCenter().AddObserver(this,"LockedA");
    NotificationCenter.DefaultCenter().AddObserver(this,"LockedB");
    // An unlocked button gets its up texture here; a locked one shows the padlock texture.
    Locked();
  }

  public void Update ()
  {
    int i = 0;
    // All active touches are checked; every branch needs a hit on this texture plus LockedImageOn
    // true and IsLocked false.
    while (i < Input.touchCount) {
      Touch touch = Input.GetTouch(i);
      if (touch.phase == TouchPhase.Began)
      if(guiTexture.HitTest(touch.position))
        if(LockedImageOn==true)
          if(IsLocked==false)
        GUI2SetUp();


      // A held touch swaps to the pressed texture.
      if (touch.phase == TouchPhase.Stationary)
      if(guiTexture.HitTest(touch.position))
        if(LockedImageOn==true)
          if(IsLocked==false)
        GUI2SetDown();


      // A release plays the sound, posts 13 as the pressed track and puts the up texture back.
      if(touch.phase == TouchPhase.Ended)
      if(guiTexture.HitTest(touch.position))
        if(LockedImageOn==true)
          if(IsLocked==false){
          Tcount++;
          ProtrackPickerButtonSoundPlayer.Play();
          NotificationCenter.DefaultCenter().PostNotification(this,"ButtonPressedTrack",13);
                GUI2SetUp ();
        }
      i++;
    }

    // Alpha drops 0.5 per second during fade-out, so a fully faded-in button at 0.5 vanishes in
    // about one second.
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
      // At zero alpha it is clamped, disabled, and workingon and LockedImageOn are both cleared.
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

    // Alpha climbs 0.5 per second to a cap of 0.5; at the cap IsItWorking turns on and the slide
    // begins.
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
    // Stays on each frame until Movement settles or finds the counts equal.
    if(IsItWorking) Movement();
  }

  /// <summary>
  /// Zero starts a fade-out if the button is still visible; a positive value shows a hidden button
  /// at alpha 0 or reverses a fade-out; a negative value is stored and nothing else changes.
  /// </summary>
  public void MoveBackTrackB13(Notification N)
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
  /// Behaves the same as MoveBackTrackB13 for every value.
  /// </summary>
  public void MoveAheadTrackB13(Notification N)
  {
    bool equal = true;
    dpp = RuntimeServices.UnboxSingle(N.data);
    if(dpp==0){GUIstay = false; if(!(guiTexture.color.a <= 0))
    GUI1=true;}
    else if(!(dpp <= 0))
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


  public void CountT(Notification M)
  {
    // Read by Movement to choose the slide direction against Counter.
    CountNow = RuntimeServices.UnboxInt32(M.data);
  }

  /// <summary>
  /// Steps x by 250 px per second toward dpp, leftward when CountNow &gt; Counter and rightward
  /// when it is smaller; once x reaches or passes dpp it snaps to dpp, records Counter = CountNow
  /// and stops. Example: from x 200 to dpp 260 at 30 fps each step is about 8.3 px, so the eighth
  /// step passes 260 and the next frame snaps back.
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

        // Taps are ignored until the slide finishes.
        LockedImageOn = false;
      }
      else if(!(pixely > dpp)){

        // Also taken at once when x already sits at or left of the target, so the button jumps
        // there.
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

        // Also taken at once if x is already at or right of the target, jumping straight to dpp.
        float _2 = dpp;
        Rect _3 =guiTexture.pixelInset;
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
    else if(CountNow == Counter)
      IsItWorking = false;
  }



  public void TexturePosition()
  {
    // At width 1024 this gives 344.8 for RightSpace and about 165 for ButtonWidth, putting x near
    // 699.8.
    float RightSpace = ((Screen.width/100f)*13.671875f) + ((Screen.width/100f)*20);
    float ButtonWidth = (Screen.width/100f)*16.113281f;
    float X2 = Screen.width-RightSpace + (ButtonWidth/8);

    // Each edit copies the Rect struct, changes one field and assigns it back.
    Rect _1 = guiTexture.pixelInset;
    float _2 = X2;
    _1.x=_2;
    Rect _3 = _1;
    guiTexture.pixelInset = _3;

    // Height 768 gives y = 108 px; the button height set below comes to about 51.75 px.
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
    // Touch comes back only if the button is currently shown by a notification.
    if(workingon)
      LockedImageOn=true;
  }


  public void GUI2SetCheck()
  {
    // Without a saved selection the value is 0, so track 13 is not treated as selected.
    if(PlayerPrefs.HasKey("TrackSelected"))
      selected = PlayerPrefs.GetInt("TrackSelected");
    else if(!PlayerPrefs.HasKey("TrackSelected"))
      selected = 0;
  }

  public void LockedA(Notification N)
  {
    Tcount2 = RuntimeServices.UnboxInt32(N.data);

    // A count of 12 or more unlocks the button; a lower count shows the padlock texture and blocks
    // touch.
    if(Tcount2>=12)
    {
      IsLocked = false;
      GUI2SetUp();
    }
    else
    {
      guiTexture.texture=lockedpadlocktexture;
      IsLocked = true;
    }
  }

  public void LockedB()
  {
    // A missing Track12 key reads as 0, so the button stays locked until that flag is saved as 1.
    if(PlayerPrefs.GetInt("Track12")==1)
    {
      IsLocked = false;
      GUI2SetUp();
    }
    else
    {
      guiTexture.texture=lockedpadlocktexture;
      IsLocked = true;
    }
  }

  public void Locked()
  {
    // Same check as LockedB, run once from Start.
    if(PlayerPrefs.GetInt("Track12")==1)
    {
      IsLocked = false;
      GUI2SetUp();
    }
    else
    {
      guiTexture.texture=lockedpadlocktexture;
      IsLocked = true;
    }
  }

  public void GUI2SetCheckBought()
  {
    // Only the value 1 counts as bought; any other value or a missing key leaves TrackBought
    // false.
    if(PlayerPrefs.HasKey("Track13"))
    {
      if(PlayerPrefs.GetInt("Track13")==1)
        TrackBought = true;
      else if(PlayerPrefs.GetInt("Track13")!=1)
        TrackBought = false;
    }
    else if(!PlayerPrefs.HasKey("Track13"))
      TrackBought = false;
  }

  /// <summary>
  /// Always keeps the selection; the texture is redrawn only while this button is unlocked.
  /// </summary>
  public void GUI2SetTrack(Notification N)
  {
    selected = RuntimeServices.UnboxInt32(N.data);
    if(IsLocked==false)
    {
      GUI2SetUp();
    }
  }

  public void GUI2SetUp()
  {
    // Track 13 selected shows the stop texture; otherwise the bought flag is reloaded and picks
    // the normal or locked-look up texture.
    if(selected==13)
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
  /// Relies on TrackBought from the last GUI2SetUp; holding the selected track shows the padlock
  /// texture.
  /// </summary>
  public void GUI2SetDown()
  {
    if(selected==13)
    {
      guiTexture.texture = padlock;
    }
    else if(TrackBought)
      guiTexture.texture = downtexture;
    else if(!TrackBought)
      guiTexture.texture = downtexturelocked;
  }

  public void BoughtTrack(Notification B)
  {
    // Only data 13 sets TrackBought, and the next GUI2SetUp overwrites it from PlayerPrefs.
    boughtTrack = RuntimeServices.UnboxInt32(B.data);
    if(boughtTrack==13)
      TrackBought = true;
  }

}
