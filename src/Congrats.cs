/*
 * Shows a screen-scaled congratulations texture and records race results in PlayerPrefs, reacting
 * to three notification names that Start registers. Start sizes and hides the GUITexture, and the
 * BTime handler makes it visible. The Compare handler takes a float time from the notification's
 * data and stores it. The FinishedLevel handler reads the selected track number from PlayerPrefs
 * and writes that track's completion flag, and for tracks 1 to 9 it also writes unlock keys. Each
 * handler that writes PlayerPrefs calls Save itself right after writing.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class Congrats : MonoBehaviour
{
	/// <summary>
	/// Texture put on the GUITexture in Start; no code in this class assigns it, so it has to be
	/// set on the component.
	/// </summary>
	public Texture2D Cong;

	/// <summary>
	/// Last time received by Compare. Inside this class the simple name Time binds to this field,
	/// not to UnityEngine.Time, so frame timing here would need the full UnityEngine.Time name.
	/// </summary>
	private float Time;

	/// <summary>
	/// Copy of the TrackSelected value read by the latest LevelCompleted call.
	/// </summary>
	private int TS;

	/// <summary>
	/// PlayerPrefs key that Compare builds from the received time.
	/// </summary>
	private string trackext;

	public Congrats()
	{
	}

	/// <summary>
	/// Sizes the texture before hiding it, so it stays hidden until BTime runs. The three
	/// AddObserver calls pass this component with names that match the public handler methods
	/// below.
	/// </summary>
	public virtual void Start()
	{
	    this.TexturePosition();
		this.guiTexture.enabled = false;
		this.guiTexture.texture = this.Cong;
		NotificationCenter.DefaultCenter().AddObserver(this, "BTime");
		NotificationCenter.DefaultCenter().AddObserver(this, "Compare");
		NotificationCenter.DefaultCenter().AddObserver(this, "FinishedLevel");
	}

	/// <summary>
	/// Places and sizes the texture as percentages of the current screen: x and width come from
	/// Screen.width, and y and height from Screen.height, each as screen size / 100 * percent.
	/// pixelInset returns a Rect copy, so each field is changed on a local copy and written back;
	/// assigning a field of the property directly does not compile. For a 1000 x 800 screen: x =
	/// 246.09375, y = 312.5, width = 507.8125, height = 390.625. In this class only Start calls it,
	/// so resolution changes after Start are not followed.
	/// </summary>
	public virtual void TexturePosition()
	{
		var _width = Screen.width / 100f * 24.609375f;
	    var _inset = this.guiTexture.pixelInset;
	    _inset.x = _width;
	    this.guiTexture.pixelInset = _inset;
	    _width = Screen.height / 100f * 39.0625f;
	    var __inset = this.guiTexture.pixelInset;
	    __inset.y = _width;
	    this.guiTexture.pixelInset = __inset;
	    _width = Screen.width / 100f * 50.78125f;
	    var ___inset = this.guiTexture.pixelInset;
	    ___inset.width = _width;
	    this.guiTexture.pixelInset = ___inset;
	    _width = Screen.height / 100f * 48.828125f;
	    var inset = this.guiTexture.pixelInset;
	    inset.height = _width;
	    this.guiTexture.pixelInset = inset;
	}

	/// <summary>
	/// Only turns the texture on; no code in this class turns it off again after Start.
	/// </summary>
	public virtual void BTime()
	{
		this.guiTexture.enabled = true;
	}

	/// <summary>
	/// notification.data must hold a value that RuntimeServices.UnboxSingle can turn into a float.
	/// The time is stored twice: under the fixed key "Player Time", and under "Track" followed by
	/// the time's ToString text. A time of 83.5 therefore goes to key "Track83.5" with value 83.5,
	/// and the decimal separator in that key follows the current culture. Save writes both keys to
	/// storage at once rather than at application exit.
	/// </summary>
	public virtual void Compare(Notification notification)
	{
		this.Time = RuntimeServices.UnboxSingle(notification.data);
		this.trackext = RuntimeServices.op_Addition("Track", this.Time.ToString());
		PlayerPrefs.SetFloat("Player Time", this.Time);
		PlayerPrefs.SetFloat(this.trackext, this.Time);
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Handler for the FinishedLevel name; it only hands over to LevelCompleted, which does all the
	/// PlayerPrefs work.
	/// </summary>
	public virtual void FinishedLevel()
	{
		this.LevelCompleted();
	}

	public virtual void LevelCompleted()
	{
		// Reads the selected track and keeps a copy in TS. A missing TrackSelected key reads as 0,
		// which matches no branch below, so nothing is written or saved.
		int track = this.TS = PlayerPrefs.GetInt("TrackSelected");
		// Tracks 1 to 9 each set their LevelCompleted flag to 8, set Track(n+1) to 1 and record n
		// as TrackBought. Example: TrackSelected 4 writes LevelCompleted4 = 8, Track5 = 1 and
		// TrackBought = 4, then saves.
		if (track == 1)
		{
			PlayerPrefs.SetInt("LevelCompleted1", 8);
			PlayerPrefs.SetInt("Track2", 1);
			PlayerPrefs.SetInt("TrackBought", track);
			PlayerPrefs.Save();
		}
		else
		{
			if (track == 2)
			{
				PlayerPrefs.SetInt("LevelCompleted2", 8);
				PlayerPrefs.SetInt("Track3", 1);
				PlayerPrefs.SetInt("TrackBought", track);
				PlayerPrefs.Save();
			}
			else
			{
				if (track == 3)
				{
					PlayerPrefs.SetInt("LevelCompleted3", 8);
					PlayerPrefs.SetInt("Track4", 1);
					PlayerPrefs.SetInt("TrackBought", track);
					PlayerPrefs.Save();
				}
				else
				{
					if (track == 4)
					{
						PlayerPrefs.SetInt("LevelCompleted4", 8);
						PlayerPrefs.SetInt("Track5", 1);
						PlayerPrefs.SetInt("TrackBought", track);
						PlayerPrefs.Save();
					}
					else
					{
						if (track == 5)
						{
							PlayerPrefs.SetInt("LevelCompleted5", 8);
							PlayerPrefs.SetInt("Track6", 1);
							PlayerPrefs.SetInt("TrackBought", track);
							PlayerPrefs.Save();
						}
						else
						{
							if (track == 6)
							{
								PlayerPrefs.SetInt("LevelCompleted6", 8);
								PlayerPrefs.SetInt("Track7", 1);
								PlayerPrefs.SetInt("TrackBought", track);
								PlayerPrefs.Save();
							}
							else
							{
								if (track == 7)
								{
									PlayerPrefs.SetInt("LevelCompleted7", 8);
									PlayerPrefs.SetInt("Track8", 1);
									PlayerPrefs.SetInt("TrackBought", track);
									PlayerPrefs.Save();
								}
								else
								{
									if (track == 8)
									{
										PlayerPrefs.SetInt("LevelCompleted8", 8);
										PlayerPrefs.SetInt("Track9", 1);
										PlayerPrefs.SetInt("TrackBought", track);
										PlayerPrefs.Save();
									}
									else
									{
										if (track == 9)
										{
											PlayerPrefs.SetInt("LevelCompleted9", 8);
											PlayerPrefs.SetInt("Track10", 1);
											PlayerPrefs.SetInt("TrackBought", track);
											PlayerPrefs.Save();
										}
										else
										{
											// From track 10 on, only the LevelCompleted flag is
											// written: no Track key is set and TrackBought keeps
											// whatever value it had. Example: track 15 writes just
											// LevelCompleted15 = 8 and saves.
											if (track == 10)
											{
												PlayerPrefs.SetInt("LevelCompleted10", 8);
												PlayerPrefs.Save();
											}
											else
											{
												if (track == 11)
												{
													PlayerPrefs.SetInt("LevelCompleted11", 8);
													PlayerPrefs.Save();
												}
												else
												{
													if (track == 12)
													{
														PlayerPrefs.SetInt("LevelCompleted12", 8);
														PlayerPrefs.Save();
													}
													else
													{
														if (track == 13)
														{
															PlayerPrefs.SetInt("LevelCompleted13", 8);
															PlayerPrefs.Save();
														}
														else
														{
															if (track == 14)
															{
																PlayerPrefs.SetInt("LevelCompleted14", 8);
																PlayerPrefs.Save();
															}
															else
															{
																if (track == 15)
																{
																	PlayerPrefs.SetInt("LevelCompleted15", 8);
																	PlayerPrefs.Save();
																}
																else
																{
																	if (track == 16)
																	{
																		PlayerPrefs.SetInt("LevelCompleted16", 8);
																		PlayerPrefs.Save();
																	}
																	else
																	{
																		if (track == 17)
																		{
																			PlayerPrefs.SetInt("LevelCompleted17", 8);
																			PlayerPrefs.Save();
																		}
																		else
																		{
																			if (track == 18)
																			{
																				PlayerPrefs.SetInt("LevelCompleted18", 8);
																				PlayerPrefs.Save();
																			}
																			else
																			{
																				if (track == 19)
																				{
                                                                                    PlayerPrefs.SetInt("LevelCompleted19", 8);
                                                                                    PlayerPrefs.Save();
																				}
																				else
																				{
																					if (track == 20)
																					{
                                                                                        PlayerPrefs.SetInt("LevelCompleted20", 8);
                                                                                        PlayerPrefs.Save();
																					}
																					else
																					{
																						if (track == 21)
																						{
                                                                                            PlayerPrefs.SetInt("LevelCompleted21", 8);
                                                                                            PlayerPrefs.Save();
																						}
																						else
																						{
																							if (track == 22)
																							{
                                                                                                PlayerPrefs.SetInt("LevelCompleted22", 8);
                                                                                                PlayerPrefs.Save();
																							}
																							else
																							{
																								if (track == 23)
																								{
                                                                                                    PlayerPrefs.SetInt("LevelCompleted23", 8);
                                                                                                    PlayerPrefs.Save();
																								}
																								else
																								{
																									if (track == 24)
																									{
                                                                                                        PlayerPrefs.SetInt("LevelCompleted24", 8);
                                                                                                        PlayerPrefs.Save();
																									}
																									else
																									{
																										if (track == 25)
																										{
                                                                                                            PlayerPrefs.SetInt("LevelCompleted25", 8);
                                                                                                            PlayerPrefs.Save();
																										}
																										else
																										{
																											if (track == 26)
																											{
                                                                                                                PlayerPrefs.SetInt("LevelCompleted26", 8);
                                                                                                                PlayerPrefs.Save();
																											}
																											else
																											{
																												if (track == 27)
																												{
                                                                                                                    PlayerPrefs.SetInt("LevelCompleted27", 8);
                                                                                                                    PlayerPrefs.Save();
																												}
																												else
																												{
																													if (track == 28)
																													{
                                                                                                                        PlayerPrefs.SetInt("LevelCompleted28", 8);
                                                                                                                        PlayerPrefs.Save();
																													}
																													else
																													{
																														if (track == 29)
																														{
                                                                                                                            PlayerPrefs.SetInt("LevelCompleted29", 8);
                                                                                                                            PlayerPrefs.Save();
																														}
																														else
																														{
																															// Track 30 is the last value handled. Any number
																															// below 1 or above 30 leaves PlayerPrefs untouched
																															// and skips Save, and supporting track 31 needs
																															// another else-if nested inside this branch.
																															if (track == 30)
																															{
                                                                                                                                                PlayerPrefs.SetInt("LevelCompleted30", 8);
                                                                                                                                PlayerPrefs.Save();
																															}
																														}
																													}
																												}
																											}
																										}
																									}
																								}
																							}
																						}
																					}
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}
}
