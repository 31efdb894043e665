/*
 * Runs once at startup to seed saved settings, then hands over to the menu scene. Start checks
 * PlayerPrefs for an install marker key. When the key is absent, SettingLevel writes a default
 * best time for each of tracks 1 to 30, and Start stores the other defaults, including the marker
 * itself, and saves. On both paths a flag key is set to 1 and the quality level is applied;
 * LateUpdate then loads the LevelMenu scene.
 */
using System;

using UnityEngine;

using Boo.Lang.Runtime;

[Serializable]
public class FirstLoadingLevel : MonoBehaviour
{
	private string txt;

	private int y;

	public FirstLoadingLevel()
	{
	}

	public virtual void Start()
	{
		// Only the presence of the marker is checked; its stored value, 2, is never read here.
		if (PlayerPrefs.HasKey("TELDERIA2DBikeGameFree1.3"))
		{
			// Returning launches only set the flag key to 1 and save; no other key is touched.
			PlayerPrefs.SetInt("turnFlurry", 1);
			PlayerPrefs.Save();
		}
		else
		{
			// SettingLevel runs first and saves on its own, so the best-time keys are written
			// before the marker, which goes in with the Save below.
			this.SettingLevel();
			PlayerPrefs.SetInt("turnFlurry", 1);
			PlayerPrefs.SetInt("RateNow", 1);
			PlayerPrefs.SetInt("counter", 1);
			// Once the marker is written, every later launch takes the branch above, so these
			// defaults and the seeded best times are written only on a first run.
			PlayerPrefs.SetInt("TELDERIA2DBikeGameFree1.3", 2);
			PlayerPrefs.SetInt("BikeChosen", 1);
			PlayerPrefs.SetInt("RevmobChartboostFight", 11);
			PlayerPrefs.SetInt("RateNowGameCompleted", 3);
			PlayerPrefs.SetInt("RevmobMainLevel", 8);
			// Save writes all the keys above to disk at once instead of waiting for the
			// application to quit.
			PlayerPrefs.Save();
		}
		// This runs on both paths, so the quality level is applied again on every launch.
		this.SettingQuality();
	}

	public virtual void LateUpdate()
	{
		// LateUpdate first runs at the end of the first frame after Start, so this scene lasts
		// only long enough for the setup above before moving to LevelMenu.
		Application.LoadLevel("LevelMenu");
	}

	public virtual void SettingQuality()
	{
		// Selects index 2 of the project's quality levels; the true argument also applies changes
		// that can cause a hitch.
		QualitySettings.SetQualityLevel(2, true);
	}

	public virtual void SettingLevel()
	{
		// y is a field, so it is reset to 1 here; without the reset a second call would start at
		// 31 and write nothing.
		this.y = 1;
		PlayerPrefs.SetInt("BikeChosen", 1);
		// TrackSelected is the key that BestTime and its variants read to choose which
		// Track<n>BestTime entry to compare against.
		PlayerPrefs.SetInt("TrackSelected", 1);
		PlayerPrefs.Save();
		// Exactly one branch matches each y from 1 to 30, and the loop stops at 31, so 30 keys are
		// written in the same Track<n>BestTime format that Compare reads.
		while (this.y <= 30)
		{
			if (this.y == 1)
			{
				this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
				// Track 1's seed, 76.48, is the lowest of the thirty and lies below the 115 to 149
				// range that Compare falls back to when a key is missing.
				PlayerPrefs.SetFloat(this.txt, 76.48f);
			}
			else
			{
				if (this.y == 2)
				{
					this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
					// Compare shows the lower of a finish time and this seed: finishing track 2 in
					// 140 shows 134, and finishing in 120 shows 120.
					PlayerPrefs.SetFloat(this.txt, 134f);
				}
				else
				{
					if (this.y == 3)
					{
						this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
						PlayerPrefs.SetFloat(this.txt, 112.5f);
					}
					else
					{
						if (this.y == 4)
						{
							this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
							PlayerPrefs.SetFloat(this.txt, 122.88f);
						}
						else
						{
							if (this.y == 5)
							{
								this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
								PlayerPrefs.SetFloat(this.txt, 140f);
							}
							else
							{
								if (this.y == 6)
								{
									this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
									// Several tracks share a seed: 6 and 12 both get 120, and 5
									// and 20 both get 140.
									PlayerPrefs.SetFloat(this.txt, 120f);
								}
								else
								{
									if (this.y == 7)
									{
										this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
										PlayerPrefs.SetFloat(this.txt, 124.2f);
									}
									else
									{
										if (this.y == 8)
										{
											this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
											PlayerPrefs.SetFloat(this.txt, 144f);
										}
										else
										{
											if (this.y == 9)
											{
												this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
												// Tracks 9 and 10 get the two highest seeds, 184 and
												// 188, so any finish under those values is shown in
												// their place.
												PlayerPrefs.SetFloat(this.txt, 184f);
											}
											else
											{
												if (this.y == 10)
												{
													this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
													PlayerPrefs.SetFloat(this.txt, 188f);
												}
												else
												{
													if (this.y == 11)
													{
														this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
														PlayerPrefs.SetFloat(this.txt, 165f);
													}
													else
													{
														if (this.y == 12)
														{
															this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
															PlayerPrefs.SetFloat(this.txt, 120f);
														}
														else
														{
															if (this.y == 13)
															{
																this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
																// The track number is appended with no padding, so
																// this key is Track13BestTime, and a TrackSelected
																// of 13 in Compare builds the same string.
																PlayerPrefs.SetFloat(this.txt, 140.88f);
															}
															else
															{
																if (this.y == 14)
																{
																	this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
																	PlayerPrefs.SetFloat(this.txt, 150f);
																}
																else
																{
																	if (this.y == 15)
																	{
																		this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
																		PlayerPrefs.SetFloat(this.txt, 146f);
																	}
																	else
																	{
																		if (this.y == 16)
																		{
																			this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
																			PlayerPrefs.SetFloat(this.txt, 124.4f);
																		}
																		else
																		{
																			if (this.y == 17)
																			{
																				this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
																				PlayerPrefs.SetFloat(this.txt, 110f);
																			}
																			else
																			{
																				if (this.y == 18)
																				{
																					this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
																					PlayerPrefs.SetFloat(this.txt, 148f);
																				}
																				else
																				{
																					if (this.y == 19)
																					{
																						this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
																						PlayerPrefs.SetFloat(this.txt, 108.2f);
																					}
																					else
																					{
																						if (this.y == 20)
																						{
																							this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
																							PlayerPrefs.SetFloat(this.txt, 140f);
																						}
																						else
																						{
																							if (this.y == 21)
																							{
																								this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
																								// At 115, this seed equals the smallest value the
																								// random fallback can draw.
																								PlayerPrefs.SetFloat(this.txt, 115f);
																							}
																							else
																							{
																								if (this.y == 22)
																								{
																									this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
																									PlayerPrefs.SetFloat(this.txt, 120.86f);
																								}
																								else
																								{
																									if (this.y == 23)
																									{
																										this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
																										PlayerPrefs.SetFloat(this.txt, 134.67f);
																									}
																									else
																									{
																										if (this.y == 24)
																										{
																											this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
																											PlayerPrefs.SetFloat(this.txt, 142.1f);
																										}
																										else
																										{
																											if (this.y == 25)
																											{
																												this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
																												PlayerPrefs.SetFloat(this.txt, 110.55f);
																											}
																											else
																											{
																												if (this.y == 26)
																												{
																													this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
																													// At 168.68, this seed is above every value the
																													// random fallback can produce, which is at most 149.
																													PlayerPrefs.SetFloat(this.txt, 168.68f);
																												}
																												else
																												{
																													if (this.y == 27)
																													{
																														this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
																														PlayerPrefs.SetFloat(this.txt, 114.23f);
																													}
																													else
																													{
																														if (this.y == 28)
																														{
																															this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
																															PlayerPrefs.SetFloat(this.txt, 108.27f);
																														}
																														else
																														{
																															if (this.y == 29)
																															{
																																this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
																																PlayerPrefs.SetFloat(this.txt, 108.08f);
																															}
																															else
																															{
																																if (this.y == 30)
																																{
																																	this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
																																	// Track 30 is the last branch, and the loop bounds
																																	// never produce a y outside 1 to 30, so no iteration
																																	// passes through the chain without writing a key.
																																	PlayerPrefs.SetFloat(this.txt, 104.8f);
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
			// Incrementing the field after the chain leaves y at 31 and txt at Track30BestTime
			// when the method returns.
			this.y++;
		}
	}
}
