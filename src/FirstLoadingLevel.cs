using System;

using UnityEngine;

using Boo.Lang.Runtime;

/// <summary>
/// Bootstrap scene script. Start seeds PlayerPrefs on first launch, and LateUpdate then moves
/// straight on to the menu scene.
/// </summary>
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
		// This key marks that defaults were already seeded. When it is present, only turnFlurry is
		// rewritten, so the player's stored track times and choices survive. Renaming the key
		// would reseed and overwrite every TrackNBestTime.
		if (PlayerPrefs.HasKey("TELDERIA2DBikeGameFree1.3"))
		{
			PlayerPrefs.SetInt("turnFlurry", 1);
			PlayerPrefs.Save();
		}
		else
		{
			// Seeding runs and saves before the marker key is set. If the first run is cut short
			// in between, the next launch finds no marker and seeds again.
			this.SettingLevel();
			PlayerPrefs.SetInt("turnFlurry", 1);
			PlayerPrefs.SetInt("RateNow", 1);
			PlayerPrefs.SetInt("counter", 1);
			PlayerPrefs.SetInt("TELDERIA2DBikeGameFree1.3", 2);
			PlayerPrefs.SetInt("BikeChosen", 1);
			PlayerPrefs.SetInt("RevmobChartboostFight", 11);
			PlayerPrefs.SetInt("RateNowGameCompleted", 3);
			PlayerPrefs.SetInt("RevmobMainLevel", 8);
			// Flushes to disk now instead of waiting for the application to quit.
			PlayerPrefs.Save();
		}
		// Outside both branches, so the quality level is applied on every launch, not only the
		// first.
		this.SettingQuality();
	}

	/// <summary>
	/// Runs after Start in the same frame, so all seeding is done before the menu scene is
	/// requested.
	/// </summary>
	public virtual void LateUpdate()
	{
		Application.LoadLevel("LevelMenu");
	}

	public virtual void SettingQuality()
	{
		// Index 2 of the project's quality level list. Passing true also applies the expensive
		// changes, such as anti-aliasing.
		QualitySettings.SetQualityLevel(2, true);
	}

	/// <summary>
	/// Writes a default float under "Track" + number + "BestTime" for tracks 1 to 30, for example
	/// "Track1BestTime" = 76.48. It overwrites any stored values, so it belongs on the first-run
	/// path only. It also resets the selected bike and track to 1.
	/// </summary>
	public virtual void SettingLevel()
	{
		// y is a field, not a local, so it has to be reset here. After the loop it is left at 31.
		this.y = 1;
		PlayerPrefs.SetInt("BikeChosen", 1);
		PlayerPrefs.SetInt("TrackSelected", 1);
		PlayerPrefs.Save();
		// Covers tracks 1 to 30 inclusive, and each pass matches exactly one branch. A
		// TrackSelected outside this range has no key, and the BestTime scripts then fall back to
		// a random value.
		while (this.y <= 30)
		{
			bool flag = this.y == 1;
			bool flag2 = flag;
			if (flag2)
			{
				// The key format must match the one built in the BestTime scripts' Compare. For
				// example, y = 12 gives "Track12BestTime".
				this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
				// Default stored time for track 1. The BestTime scripts show whichever is lower,
				// this value or the run's time.
				PlayerPrefs.SetFloat(this.txt, 76.48f);
			}
			else
			{
				bool flag3 = this.y == 2;
				bool flag4 = flag3;
				if (flag4)
				{
					this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
					PlayerPrefs.SetFloat(this.txt, 134f);
				}
				else
				{
					bool flag5 = this.y == 3;
					bool flag6 = flag5;
					if (flag6)
					{
						this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
						PlayerPrefs.SetFloat(this.txt, 112.5f);
					}
					else
					{
						bool flag7 = this.y == 4;
						bool flag8 = flag7;
						if (flag8)
						{
							this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
							PlayerPrefs.SetFloat(this.txt, 122.88f);
						}
						else
						{
							bool flag9 = this.y == 5;
							bool flag10 = flag9;
							if (flag10)
							{
								this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
								PlayerPrefs.SetFloat(this.txt, 140f);
							}
							else
							{
								bool flag11 = this.y == 6;
								bool flag12 = flag11;
								if (flag12)
								{
									this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
									PlayerPrefs.SetFloat(this.txt, 120f);
								}
								else
								{
									bool flag13 = this.y == 7;
									bool flag14 = flag13;
									if (flag14)
									{
										this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
										PlayerPrefs.SetFloat(this.txt, 124.2f);
									}
									else
									{
										bool flag15 = this.y == 8;
										bool flag16 = flag15;
										if (flag16)
										{
											this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
											PlayerPrefs.SetFloat(this.txt, 144f);
										}
										else
										{
											bool flag17 = this.y == 9;
											bool flag18 = flag17;
											if (flag18)
											{
												this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
												PlayerPrefs.SetFloat(this.txt, 184f);
											}
											else
											{
												bool flag19 = this.y == 10;
												bool flag20 = flag19;
												if (flag20)
												{
													this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
													PlayerPrefs.SetFloat(this.txt, 188f);
												}
												else
												{
													bool flag21 = this.y == 11;
													bool flag22 = flag21;
													if (flag22)
													{
														this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
														PlayerPrefs.SetFloat(this.txt, 165f);
													}
													else
													{
														bool flag23 = this.y == 12;
														bool flag24 = flag23;
														if (flag24)
														{
															this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
															PlayerPrefs.SetFloat(this.txt, 120f);
														}
														else
														{
															bool flag25 = this.y == 13;
															bool flag26 = flag25;
															if (flag26)
															{
																this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
																PlayerPrefs.SetFloat(this.txt, 140.88f);
															}
															else
															{
																bool flag27 = this.y == 14;
																bool flag28 = flag27;
																if (flag28)
																{
																	this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
																	PlayerPrefs.SetFloat(this.txt, 150f);
																}
																else
																{
																	bool flag29 = this.y == 15;
																	bool flag30 = flag29;
																	if (flag30)
																	{
																		this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
																		PlayerPrefs.SetFloat(this.txt, 146f);
																	}
																	else
																	{
																		bool flag31 = this.y == 16;
																		bool flag32 = flag31;
																		if (flag32)
																		{
																			this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
																			PlayerPrefs.SetFloat(this.txt, 124.4f);
																		}
																		else
																		{
																			bool flag33 = this.y == 17;
																			bool flag34 = flag33;
																			if (flag34)
																			{
																				this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
																				PlayerPrefs.SetFloat(this.txt, 110f);
																			}
																			else
																			{
																				bool flag35 = this.y == 18;
																				bool flag36 = flag35;
																				if (flag36)
																				{
																					this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
																					PlayerPrefs.SetFloat(this.txt, 148f);
																				}
																				else
																				{
																					bool flag37 = this.y == 19;
																					bool flag38 = flag37;
																					if (flag38)
																					{
																						this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
																						PlayerPrefs.SetFloat(this.txt, 108.2f);
																					}
																					else
																					{
																						bool flag39 = this.y == 20;
																						bool flag40 = flag39;
																						if (flag40)
																						{
																							this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
																							PlayerPrefs.SetFloat(this.txt, 140f);
																						}
																						else
																						{
																							bool flag41 = this.y == 21;
																							bool flag42 = flag41;
																							if (flag42)
																							{
																								this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
																								PlayerPrefs.SetFloat(this.txt, 115f);
																							}
																							else
																							{
																								bool flag43 = this.y == 22;
																								bool flag44 = flag43;
																								if (flag44)
																								{
																									this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
																									PlayerPrefs.SetFloat(this.txt, 120.86f);
																								}
																								else
																								{
																									bool flag45 = this.y == 23;
																									bool flag46 = flag45;
																									if (flag46)
																									{
																										this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
																										PlayerPrefs.SetFloat(this.txt, 134.67f);
																									}
																									else
																									{
																										bool flag47 = this.y == 24;
																										bool flag48 = flag47;
																										if (flag48)
																										{
																											this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
																											PlayerPrefs.SetFloat(this.txt, 142.1f);
																										}
																										else
																										{
																											bool flag49 = this.y == 25;
																											bool flag50 = flag49;
																											if (flag50)
																											{
																												this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
																												PlayerPrefs.SetFloat(this.txt, 110.55f);
																											}
																											else
																											{
																												bool flag51 = this.y == 26;
																												bool flag52 = flag51;
																												if (flag52)
																												{
																													this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
																													PlayerPrefs.SetFloat(this.txt, 168.68f);
																												}
																												else
																												{
																													bool flag53 = this.y == 27;
																													bool flag54 = flag53;
																													if (flag54)
																													{
																														this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
																														PlayerPrefs.SetFloat(this.txt, 114.23f);
																													}
																													else
																													{
																														bool flag55 = this.y == 28;
																														bool flag56 = flag55;
																														if (flag56)
																														{
																															this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
																															PlayerPrefs.SetFloat(this.txt, 108.27f);
																														}
																														else
																														{
																															bool flag57 = this.y == 29;
																															bool flag58 = flag57;
																															if (flag58)
																															{
																																this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
																																PlayerPrefs.SetFloat(this.txt, 108.08f);
																															}
																															else
																															{
																																bool flag59 = this.y == 30;
																																bool flag60 = flag59;
																																if (flag60)
																																{
																																	this.txt = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.y.ToString()), "BestTime");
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
			this.y++;
		}
	}
}
