/*
 * Draws the whole main menu with immediate-mode GUI on every call, picking one screen from a set
 * of private mode flags: the top menu, options, credits, the exit prompt, the new-game
 * confirmation, area selection and wave selection. Buttons change screens only by flipping those
 * flags, so the next OnGUI call draws the new screen. Progress and settings live in PlayerPrefs.
 * MaxLevel decides which areas, pages and waves can be reached. Picking a wave writes NextLevel
 * and resets the weapon keys before loading the Fitting scene, while a new game wipes every
 * progress key and loads Level1. Most Rect fields are recomputed from the screen size each time
 * they are used.
 */
using System;
using UnityEngine;

/// <summary>
/// Unity can call OnGUI more than once per frame, so the PlayerPrefs writes that run without a
/// click, such as the vibration key and TempXP, are repeated on each call.
/// </summary>
[Serializable]
public class GUI_Main_menu : MonoBehaviour
{
	/// <summary>
	/// Full-width backdrop for the top-level menu; backgroundNoIndexMenu replaces it on every
	/// sub-screen.
	/// </summary>
	public GUIStyle background;

	public GUIStyle backgroundNoIndexMenu;

	public GUISkin customSkin;

	public Font BigFonts;

	public Font LittleFonts;

	/// <summary>
	/// Serialized button rects whose positions, and on the top menu their sizes, are overwritten in
	/// OnGUI before use. Each one is reused by several screens: newGameRect also holds the
	/// calibration and confirm buttons, playGameRect the credits and Yes buttons, and quitRect
	/// every Return, Later and Quit button.
	/// </summary>
	public Rect newGameRect;

	public Rect playGameRect;

	public Rect optionsRect;

	public Rect quitRect;

	public Rect reCalibrRect;

	/// <summary>
	/// Shared rect for the single text block a screen shows; each screen that uses it rewrites its
	/// width, height and position.
	/// </summary>
	public Rect Text;

	public Rect CheckRect;

	/// <summary>
	/// The three square slots on the area page, and on the wave screen the three stacked wave
	/// buttons.
	/// </summary>
	public Rect imgLevelRect1;

	public Rect imgLevelRect2;

	public Rect imgLevelRect3;

	/// <summary>
	/// Labels above the three area slots; only x and y are set here, so width and height come from
	/// the inspector, and all three are centred using Text1's width.
	/// </summary>
	public Rect Text1;

	public Rect Text2;

	public Rect Text3;

	private Rect LeftLevelRect;

	private Rect RightLevelRect;

	/// <summary>
	/// Screen flags, tested in OnGUI in the order options, exit, credits, new game, area select,
	/// wave select, so the first one set wins; the buttons here only ever leave one of them set.
	/// </summary>
	private bool optionsMode = false;

	private bool newGameMode = false;

	private bool levelSelectMode = false;

	private bool waveSelectMode = false;

	private bool TitlesMode = false;

	private bool exitMode = false;

	/// <summary>
	/// Set by the calibration button and never cleared in this class, so the confirmation label
	/// also appears on later visits to options.
	/// </summary>
	private bool flag_calibr = false;

	/// <summary>
	/// Shown in place of an area image while MaxLevel is below that area's first wave.
	/// </summary>
	public Texture TextureLevelBlocked;

	/// <summary>
	/// Area images in on-screen order; area n on the pages uses TextureLevel{n}.
	/// </summary>
	public Texture TextureLevel1;

	public Texture TextureLevel2;

	public Texture TextureLevel3;

	public Texture TextureLevel4;

	public Texture TextureLevel5;

	public Texture TextureLevel6;

	public Texture TextureLevel7;

	public Texture TextureLevel8;

	public Texture TextureLevel9;

	public Texture TextureLevel10;

	public Texture TextureLevel11;

	public Texture TextureLevel12;

	public Texture TextureLevel13;

	public Texture TextureLevel14;

	/// <summary>
	/// While area select is open, this is the page number (1 to 5, three areas per page). Clicking
	/// an area turns it into that area's zero-based index, which wave select multiplies by 3 to get
	/// wave numbers. For example, page 2's middle slot gives (2-1)*3+1 = 4.
	/// </summary>
	public int SelectLevel = 1;

	/// <summary>
	/// Only x is used: first the pointer x at press, then the press-minus-release distance of a
	/// swipe.
	/// </summary>
	public Vector2 Coord;

	/// <summary>
	/// 0 while no press is being tracked, 1 between press and release on the area page.
	/// </summary>
	private int flag_mouse_down;

	/// <summary>
	/// Vibration checkbox state, where true means vibration on; loaded from Vibra_off when options
	/// opens.
	/// </summary>
	private bool toggleTxt;

	/// <summary>
	/// Draws the backdrop, picks the font, then renders exactly one screen through the nested else
	/// chain; a click handled here changes what the next call draws.
	/// </summary>
	private void OnGUI()
	{
		if (this.optionsMode || this.newGameMode || this.levelSelectMode || this.waveSelectMode || this.TitlesMode)
		{
			// The backdrop spans the full width with height width/1.6 and is centred vertically;
			// on a 1600x1200 screen it is 1000 high at y = 100.
			GUI.Label(new Rect(0f, Screen.height / 2f - Screen.width / 1.6f / 2f, Screen.width, Screen.width / 1.6f), string.Empty, this.backgroundNoIndexMenu);
			GUI.skin = this.customSkin;
		}
		else
		{
			GUI.Label(new Rect(0f, Screen.height / 2f - Screen.width / 1.6f / 2f, Screen.width, Screen.width / 1.6f), string.Empty, this.background);
			GUI.skin = this.customSkin;
		}
		// Screens 641 pixels wide or less get the small font; the font is assigned on the skin
		// object itself, not per control.
		if (Screen.width <= 641)
		{
			GUI.skin.font = this.LittleFonts;
		}
		else
		{
			GUI.skin.font = this.BigFonts;
		}
		if (this.optionsMode)
		{
			// Options screen: widths and heights are fixed in pixels, while x positions centre
			// each control on the screen.
			this.Text.width = 320f;
			this.Text.height = 80f;
			this.Text.x = Screen.width / 2f - this.Text.width / 2f;
			this.reCalibrRect.x = Screen.width / 2f - this.reCalibrRect.width / 2f;
			this.CheckRect.width = 120f;
			this.CheckRect.height = 40f;
			this.Text.y = Screen.height / 9f * 0.2f;
			this.reCalibrRect.y = Screen.height / 5 * 2;
			this.CheckRect.y = Screen.height / 5f * 2.5f;
			this.newGameRect.x = Screen.width / 2f - this.newGameRect.width / 2f;
			this.quitRect.x = Screen.width / 2f - this.quitRect.width / 2f;
			this.playGameRect.x = Screen.width / 2f - this.playGameRect.width / 2f;
			this.CheckRect.x = Screen.width / 2f - this.CheckRect.width / 2f;
			if (GUI.Button(this.newGameRect, "Set the zero slope"))
			{
				// Stores the current tilt x as the zero point, floored at -0.49: a reading of -0.7
				// is saved as -0.49, while -0.2 is saved as is.
				if (Input.acceleration.x > -0.49)
				{
					PlayerPrefs.SetFloat("CalibrationX", Input.acceleration.x);
				}
				else
				{
					PlayerPrefs.SetFloat("CalibrationX", -0.49f);
				}
				this.flag_calibr = true;
			}
			// Credits replace options directly, and their Return goes to the top menu rather than
			// back here.
			if (GUI.Button(this.playGameRect, "Authors"))
			{
				this.optionsMode = false;
				this.TitlesMode = true;
			}
			// Vibra_off is rewritten on every call while options is open, so it always mirrors the
			// checkbox: checked writes 0, unchecked writes 1.
			this.toggleTxt = GUI.Toggle(this.CheckRect, this.toggleTxt, "Vibration");
			if (!this.toggleTxt)
			{
				PlayerPrefs.SetInt("Vibra_off", 1);
			}
			else
			{
				PlayerPrefs.SetInt("Vibra_off", 0);
			}
			if (this.flag_calibr)
			{
				// Moves the label right of the centred x: on an 800 wide screen x becomes 400 -
				// 128 = 272 instead of 240.
				this.Text.x = Screen.width / 2f - this.Text.width / 2f * 0.8f;
				GUI.Label(this.Text, "Calibration is complete!");
			}
			if (GUI.Button(this.quitRect, "Return"))
			{
				this.optionsMode = false;
			}
		}
		else
		{
			if (this.exitMode)
			{
				// The rating prompt appears only once MaxLevel has reached 12 and no earlier Yes
				// is recorded; otherwise Quit exits at once. A new game resets Vote to 0, so the
				// prompt can come back after progress is rebuilt.
				if (PlayerPrefs.GetInt("Vote") == 1 || PlayerPrefs.GetInt("MaxLevel") < 12)
				{
					Application.Quit();
				}
				else
				{
					this.Text.width = 320f;
					this.Text.height = 80f;
					this.Text.x = Screen.width / 2f - this.Text.width / 2f;
					this.Text.y = Screen.height / 8f * 0.2f;
					GUI.Box(this.Text, "\n Can you rate our game?");
					if (GUI.Button(this.playGameRect, "Yes"))
					{
						// Vote is saved before the store page opens and the app quits, so later
						// exits skip the prompt.
						PlayerPrefs.SetInt("Vote", 1);
						Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
						Application.Quit();
					}
					if (GUI.Button(this.quitRect, "Later"))
					{
						Application.Quit();
					}
				}
			}
			else
			{
				if (this.TitlesMode)
				{
					this.Text.width = 320f;
					this.Text.height = 250f;
					this.Text.x = Screen.width / 2f - this.Text.width / 2f;
					this.Text.y = Screen.height / 8f * 0.2f;
					GUI.Box(this.Text, "Art and Game Design:\n Alex Stone\n\nCreative and Programming:\n Chris Field\n\nMusic and sound: \nSam Rivers");
					if (GUI.Button(this.quitRect, "Return"))
					{
						this.TitlesMode = false;
					}
				}
				else
				{
					if (this.newGameMode)
					{
						// A player still at MaxLevel 1 has nothing to lose, so the reset happens
						// without asking; from MaxLevel 2 up, a confirmation is shown first.
						if (PlayerPrefs.GetInt("MaxLevel") > 1)
						{
							this.Text.x = Screen.width / 2f - this.Text.width / 2f;
							// These buttons sit 80 pixels left of centre whatever their width.
							this.newGameRect.x = Screen.width / 2 - 80;
							this.quitRect.x = Screen.width / 2 - 80;
							this.Text.y = Screen.height / 5 * 1;
							this.newGameRect.y = Screen.height / 5 * 2;
							this.quitRect.y = Screen.height / 5 * 4;
							GUI.Label(this.Text, "Start a new game?\n All achievements will be lost!");
							if (GUI.Button(this.newGameRect, "New Game"))
							{
								// Resets every progress, weapon and bonus key to its starting
								// value. The unconfirmed branch below writes the same set, so a
								// key added here must also be added there.
								PlayerPrefs.SetInt("Vote", 0);
								PlayerPrefs.SetInt("NextLevel", 1);
								PlayerPrefs.SetInt("MaxLevel", 1);
								PlayerPrefs.SetInt("TotalXP", 0);
								PlayerPrefs.SetInt("TempXP", 0);
								PlayerPrefs.SetInt("TypeGun", 1);
								PlayerPrefs.SetInt("LevelGun", 0);
								PlayerPrefs.SetInt("WeaponXP", 0);
								PlayerPrefs.SetInt("Bonus1", 0);
								PlayerPrefs.SetInt("Bonus2", 0);
								PlayerPrefs.SetInt("Bonus3", 0);
								PlayerPrefs.SetInt("DrobUse", 0);
								PlayerPrefs.SetInt("SniperUse", 0);
								PlayerPrefs.SetInt("FugasUse", 0);
								PlayerPrefs.SetInt("MinometUse", 0);
								Application.LoadLevel("Level1");
							}
							if (GUI.Button(this.quitRect, "Return"))
							{
								this.newGameMode = false;
							}
						}
						else
						{
							PlayerPrefs.SetInt("Vote", 0);
							PlayerPrefs.SetInt("NextLevel", 1);
							PlayerPrefs.SetInt("MaxLevel", 1);
							PlayerPrefs.SetInt("TotalXP", 0);
							PlayerPrefs.SetInt("TempXP", 0);
							PlayerPrefs.SetInt("TypeGun", 1);
							PlayerPrefs.SetInt("LevelGun", 0);
							PlayerPrefs.SetInt("WeaponXP", 0);
							PlayerPrefs.SetInt("Bonus1", 0);
							PlayerPrefs.SetInt("Bonus2", 0);
							PlayerPrefs.SetInt("Bonus3", 0);
							PlayerPrefs.SetInt("DrobUse", 0);
							PlayerPrefs.SetInt("SniperUse", 0);
							PlayerPrefs.SetInt("FugasUse", 0);
							PlayerPrefs.SetInt("MinometUse", 0);
							Application.LoadLevel("Level1");
						}
					}
					else
					{
						if (this.levelSelectMode)
						{
							// TempXP is zeroed on every call while this screen is open.
							PlayerPrefs.SetInt("TempXP", 0);
							// Three square area slots, each a fifth of the screen wide, centred at
							// one, two and three quarters of the width. The arrows sit near 10%
							// and 90% of the width.
							this.imgLevelRect1.width = Screen.width / 5;
							this.imgLevelRect2.width = Screen.width / 5;
							this.imgLevelRect3.width = Screen.width / 5;
							this.imgLevelRect1.height = this.imgLevelRect1.width;
							this.imgLevelRect2.height = this.imgLevelRect2.width;
							this.imgLevelRect3.height = this.imgLevelRect3.width;
							this.RightLevelRect.width = Screen.width / 17;
							this.LeftLevelRect.width = Screen.width / 17;
							this.RightLevelRect.height = Screen.height / 12;
							this.LeftLevelRect.height = Screen.height / 12;
							this.Text1.x = Screen.width / 4f * 1f - this.Text1.width / 2f;
							this.Text2.x = Screen.width / 4f * 2f - this.Text1.width / 2f;
							this.Text3.x = Screen.width / 4f * 3f - this.Text1.width / 2f;
							this.imgLevelRect1.x = Screen.width / 4f * 1f - this.imgLevelRect1.width / 2f;
							this.imgLevelRect2.x = Screen.width / 4f * 2f - this.imgLevelRect2.width / 2f;
							this.imgLevelRect3.x = Screen.width / 4f * 3f - this.imgLevelRect3.width / 2f;
							this.quitRect.x = Screen.width / 2f - this.quitRect.width / 2f;
							this.RightLevelRect.x = Screen.width / 10 * 9;
							this.LeftLevelRect.x = Screen.width / 10f - this.LeftLevelRect.width;
							this.Text1.y = Screen.height / 5f * 0.8f;
							this.Text2.y = Screen.height / 5f * 0.8f;
							this.Text3.y = Screen.height / 5f * 0.8f;
							this.imgLevelRect1.y = Screen.height / 5f * 1.5f;
							this.imgLevelRect2.y = Screen.height / 5f * 1.5f;
							this.imgLevelRect3.y = Screen.height / 5f * 1.5f;
							this.quitRect.y = Screen.height / 5 * 4;
							// The arrows are centred vertically on the slots: slot top plus half
							// its height minus half the arrow height.
							this.RightLevelRect.y = this.imgLevelRect1.y + this.imgLevelRect1.height / 2f - this.RightLevelRect.height / 2f;
							this.LeftLevelRect.y = this.imgLevelRect1.y + this.imgLevelRect1.height / 2f - this.LeftLevelRect.height / 2f;
							// Each page maps slot k (0, 1, 2) to area index (SelectLevel-1)*3+k.
							// That area unlocks when MaxLevel is at least index*3+1, its first
							// wave, so the page 3 slots need 19, 22 and 25.
							switch (this.SelectLevel)
							{
							case 1:
								GUI.Label(this.Text1, "Area 101");
								GUI.Label(this.Text2, "Area 102");
								GUI.Label(this.Text3, "Area 103");
								if (PlayerPrefs.GetInt("MaxLevel") >= 1)
								{
									if (GUI.Button(this.imgLevelRect1, this.TextureLevel1))
									{
										this.levelSelectMode = false;
										this.waveSelectMode = true;
										// Page 1's first slot gives area index 0, which means
										// waves 1 to 3.
										this.SelectLevel = (this.SelectLevel - 1) * 3;
									}
								}
								else
								{
									// Locked slots are still drawn as buttons, but their click
									// result is ignored.
									GUI.Button(this.imgLevelRect1, this.TextureLevelBlocked);
								}
								if (PlayerPrefs.GetInt("MaxLevel") >= 4)
								{
									if (GUI.Button(this.imgLevelRect2, this.TextureLevel2))
									{
										this.levelSelectMode = false;
										this.waveSelectMode = true;
										this.SelectLevel = (this.SelectLevel - 1) * 3 + 1;
									}
								}
								else
								{
									GUI.Button(this.imgLevelRect2, this.TextureLevelBlocked);
								}
								if (PlayerPrefs.GetInt("MaxLevel") >= 7)
								{
									if (GUI.Button(this.imgLevelRect3, this.TextureLevel3))
									{
										this.levelSelectMode = false;
										this.waveSelectMode = true;
										this.SelectLevel = (this.SelectLevel - 1) * 3 + 2;
									}
								}
								else
								{
									GUI.Button(this.imgLevelRect3, this.TextureLevelBlocked);
								}
								break;
							case 2:
								GUI.Label(this.Text1, "Area 104");
								GUI.Label(this.Text2, "Area 105");
								GUI.Label(this.Text3, "Area 106");
								if (PlayerPrefs.GetInt("MaxLevel") >= 10)
								{
									if (GUI.Button(this.imgLevelRect1, this.TextureLevel4))
									{
										this.levelSelectMode = false;
										this.waveSelectMode = true;
										this.SelectLevel = (this.SelectLevel - 1) * 3;
									}
								}
								else
								{
									GUI.Button(this.imgLevelRect1, this.TextureLevelBlocked);
								}
								if (PlayerPrefs.GetInt("MaxLevel") >= 13)
								{
									if (GUI.Button(this.imgLevelRect2, this.TextureLevel5))
									{
										this.levelSelectMode = false;
										this.waveSelectMode = true;
										this.SelectLevel = (this.SelectLevel - 1) * 3 + 1;
									}
								}
								else
								{
									GUI.Button(this.imgLevelRect2, this.TextureLevelBlocked);
								}
								if (PlayerPrefs.GetInt("MaxLevel") >= 16)
								{
									if (GUI.Button(this.imgLevelRect3, this.TextureLevel6))
									{
										this.levelSelectMode = false;
										this.waveSelectMode = true;
										this.SelectLevel = (this.SelectLevel - 1) * 3 + 2;
									}
								}
								else
								{
									GUI.Button(this.imgLevelRect3, this.TextureLevelBlocked);
								}
								break;
							case 3:
								GUI.Label(this.Text1, "Area 107");
								GUI.Label(this.Text2, "Area 108");
								GUI.Label(this.Text3, "Area 109");
								if (PlayerPrefs.GetInt("MaxLevel") >= 19)
								{
									if (GUI.Button(this.imgLevelRect1, this.TextureLevel7))
									{
										this.levelSelectMode = false;
										this.waveSelectMode = true;
										this.SelectLevel = (this.SelectLevel - 1) * 3;
									}
								}
								else
								{
									GUI.Button(this.imgLevelRect1, this.TextureLevelBlocked);
								}
								if (PlayerPrefs.GetInt("MaxLevel") >= 22)
								{
									if (GUI.Button(this.imgLevelRect2, this.TextureLevel8))
									{
										this.levelSelectMode = false;
										this.waveSelectMode = true;
										this.SelectLevel = (this.SelectLevel - 1) * 3 + 1;
									}
								}
								else
								{
									GUI.Button(this.imgLevelRect2, this.TextureLevelBlocked);
								}
								if (PlayerPrefs.GetInt("MaxLevel") >= 25)
								{
									if (GUI.Button(this.imgLevelRect3, this.TextureLevel9))
									{
										this.levelSelectMode = false;
										this.waveSelectMode = true;
										this.SelectLevel = (this.SelectLevel - 1) * 3 + 2;
									}
								}
								else
								{
									GUI.Button(this.imgLevelRect3, this.TextureLevelBlocked);
								}
								break;
							case 4:
								GUI.Label(this.Text1, "Area 110");
								GUI.Label(this.Text2, "Area 111");
								GUI.Label(this.Text3, "Area 112");
								if (PlayerPrefs.GetInt("MaxLevel") >= 28)
								{
									// This slot skips wave selection and loads Fitting straight at
									// wave 28, after the same weapon reset the wave buttons do.
									if (GUI.Button(this.imgLevelRect1, this.TextureLevel10))
									{
										PlayerPrefs.SetInt("TempXP", 0);
										PlayerPrefs.SetInt("TypeGun", 1);
										PlayerPrefs.SetInt("LevelGun", 0);
										PlayerPrefs.SetInt("WeaponXP", 0);
										PlayerPrefs.SetInt("NextLevel", 28);
										Application.LoadLevel("Fitting");
									}
								}
								else
								{
									GUI.Button(this.imgLevelRect1, this.TextureLevelBlocked);
								}
								if (PlayerPrefs.GetInt("MaxLevel") >= 31)
								{
									if (GUI.Button(this.imgLevelRect2, this.TextureLevel11))
									{
										this.levelSelectMode = false;
										this.waveSelectMode = true;
										this.SelectLevel = (this.SelectLevel - 1) * 3 + 1;
									}
								}
								else
								{
									GUI.Button(this.imgLevelRect2, this.TextureLevelBlocked);
								}
								if (PlayerPrefs.GetInt("MaxLevel") >= 34)
								{
									if (GUI.Button(this.imgLevelRect3, this.TextureLevel12))
									{
										this.levelSelectMode = false;
										this.waveSelectMode = true;
										this.SelectLevel = (this.SelectLevel - 1) * 3 + 2;
									}
								}
								else
								{
									GUI.Button(this.imgLevelRect3, this.TextureLevelBlocked);
								}
								break;
							// The last page has two areas, in the left and right slots; nothing is
							// drawn in the middle slot.
							case 5:
								GUI.Label(this.Text1, "Area 113");
								GUI.Label(this.Text3, "Area 114");
								if (PlayerPrefs.GetInt("MaxLevel") >= 37)
								{
									if (GUI.Button(this.imgLevelRect1, this.TextureLevel13))
									{
										this.levelSelectMode = false;
										this.waveSelectMode = true;
										this.SelectLevel = (this.SelectLevel - 1) * 3;
									}
								}
								else
								{
									GUI.Button(this.imgLevelRect1, this.TextureLevelBlocked);
								}
								if (PlayerPrefs.GetInt("MaxLevel") >= 40)
								{
									// As with the first slot on page 4, this one loads Fitting
									// directly with NextLevel 40.
									if (GUI.Button(this.imgLevelRect3, this.TextureLevel14))
									{
										PlayerPrefs.SetInt("TempXP", 0);
										PlayerPrefs.SetInt("TypeGun", 1);
										PlayerPrefs.SetInt("LevelGun", 0);
										PlayerPrefs.SetInt("WeaponXP", 0);
										PlayerPrefs.SetInt("NextLevel", 40);
										Application.LoadLevel("Fitting");
									}
								}
								else
								{
									GUI.Button(this.imgLevelRect3, this.TextureLevelBlocked);
								}
								break;
							}
							// The left arrow exists only above page 1; && short-circuits, so no
							// button is drawn on page 1.
							if (this.SelectLevel > 1 && GUI.Button(this.LeftLevelRect, "<"))
							{
								this.SelectLevel--;
							}
							// The right arrow shows while the page number is at most MaxLevel/9 in
							// integer division. With MaxLevel 10 that limit is 1, so page 1 gets
							// an arrow to page 2, whose first area needs 10, and page 2 gets none.
							if (this.SelectLevel <= PlayerPrefs.GetInt("MaxLevel") / 3 / 3 && GUI.Button(this.RightLevelRect, ">"))
							{
								this.SelectLevel++;
							}
							if (GUI.Button(this.quitRect, "Return"))
							{
								this.levelSelectMode = false;
							}
							// Swipe paging: the press stores pointer x, and flag_mouse_down stops
							// a press or release from being handled twice when OnGUI runs more
							// than once in a frame.
							if (Input.GetMouseButtonDown(0) && this.flag_mouse_down == 0)
							{
								this.Coord.x = Input.mousePosition.x;
								this.flag_mouse_down = 1;
							}
							if (Input.GetMouseButtonUp(0) && this.flag_mouse_down == 1)
							{
								// Coord.x becomes press minus release; a move of more than a tenth
								// of the width turns the page, within the same limits as the
								// arrows. On an 800 wide screen, pressing at 500 and releasing at
								// 350 gives +150 > 80, the next page, while releasing at 600 gives
								// -100 < -80, the previous page.
								this.Coord.x = this.Coord.x - Input.mousePosition.x;
								if (this.Coord.x < -(Screen.width / 10) && this.SelectLevel > 1)
								{
									this.SelectLevel--;
								}
								if (this.Coord.x > Screen.width / 10 && this.SelectLevel <= PlayerPrefs.GetInt("MaxLevel") / 3 / 3)
								{
									this.SelectLevel++;
								}
								this.flag_mouse_down = 0;
							}
						}
						else
						{
							if (this.waveSelectMode)
							{
								// Three stacked wave buttons, a 4.5th of the width wide and
								// centred, at one to three fifths of the height, with Return at
								// four fifths.
								this.imgLevelRect1.width = Screen.width / 4.5f;
								this.imgLevelRect2.width = Screen.width / 4.5f;
								this.imgLevelRect3.width = Screen.width / 4.5f;
								this.imgLevelRect1.height = Screen.height / 11;
								this.imgLevelRect2.height = Screen.height / 11;
								this.imgLevelRect3.height = Screen.height / 11;
								this.imgLevelRect1.x = Screen.width / 2f - this.imgLevelRect1.width / 2f;
								this.imgLevelRect2.x = Screen.width / 2f - this.imgLevelRect1.width / 2f;
								this.imgLevelRect3.x = Screen.width / 2f - this.imgLevelRect1.width / 2f;
								this.quitRect.x = Screen.width / 2f - this.quitRect.width / 2f;
								this.imgLevelRect1.y = Screen.height / 5 * 1;
								this.imgLevelRect2.y = Screen.height / 5 * 2;
								this.imgLevelRect3.y = Screen.height / 5 * 3;
								this.quitRect.y = Screen.height / 5 * 4;
								// SelectLevel now holds an area index, so its waves are index*3+1
								// to +3; area index 4 offers waves 13, 14 and 15. A wave's button
								// is left out, not disabled, while MaxLevel is below its number.
								if (PlayerPrefs.GetInt("MaxLevel") >= this.SelectLevel * 3 + 1 && GUI.Button(this.imgLevelRect1, "Wave " + (this.SelectLevel * 3 + 1)))
								{
									// Before Fitting loads, the temporary XP and weapon keys are
									// reset and NextLevel names the chosen wave; the two buttons
									// below repeat this with their own wave numbers.
									PlayerPrefs.SetInt("TempXP", 0);
									PlayerPrefs.SetInt("TypeGun", 1);
									PlayerPrefs.SetInt("LevelGun", 0);
									PlayerPrefs.SetInt("WeaponXP", 0);
									PlayerPrefs.SetInt("NextLevel", this.SelectLevel * 3 + 1);
									Application.LoadLevel("Fitting");
								}
								if (PlayerPrefs.GetInt("MaxLevel") >= this.SelectLevel * 3 + 2 && GUI.Button(this.imgLevelRect2, "Wave " + (this.SelectLevel * 3 + 2)))
								{
									PlayerPrefs.SetInt("TempXP", 0);
									PlayerPrefs.SetInt("TypeGun", 1);
									PlayerPrefs.SetInt("LevelGun", 0);
									PlayerPrefs.SetInt("WeaponXP", 0);
									PlayerPrefs.SetInt("NextLevel", this.SelectLevel * 3 + 2);
									Application.LoadLevel("Fitting");
								}
								if (PlayerPrefs.GetInt("MaxLevel") >= this.SelectLevel * 3 + 3 && GUI.Button(this.imgLevelRect3, "Wave " + (this.SelectLevel * 3 + 3)))
								{
									PlayerPrefs.SetInt("TempXP", 0);
									PlayerPrefs.SetInt("TypeGun", 1);
									PlayerPrefs.SetInt("LevelGun", 0);
									PlayerPrefs.SetInt("WeaponXP", 0);
									PlayerPrefs.SetInt("NextLevel", this.SelectLevel * 3 + 3);
									Application.LoadLevel("Fitting");
								}
								// Return goes to the top menu rather than to area select;
								// SelectLevel keeps the area index until Continue recomputes it.
								if (GUI.Button(this.quitRect, "Return"))
								{
									this.waveSelectMode = false;
								}
							}
							else
							{
								// Top menu: the four buttons share one left edge, about a sixth of
								// the width in, and one size, a quarter of the width by an
								// eleventh of the height, centred on one to four fifths of the
								// height.
								this.newGameRect.x = Screen.width / 2 - Screen.width / 3;
								this.newGameRect.y = Screen.height / 5f * 1f - this.newGameRect.height / 2f;
								this.newGameRect.height = Screen.height / 11;
								this.newGameRect.width = Screen.width / 4;
								this.playGameRect.x = Screen.width / 2 - Screen.width / 3;
								this.playGameRect.y = Screen.height / 5f * 2f - this.newGameRect.height / 2f;
								this.playGameRect.height = Screen.height / 11;
								this.playGameRect.width = Screen.width / 4;
								this.optionsRect.x = Screen.width / 2 - Screen.width / 3;
								this.optionsRect.y = Screen.height / 5f * 3f - this.newGameRect.height / 2f;
								this.optionsRect.height = Screen.height / 11;
								this.optionsRect.width = Screen.width / 4;
								this.quitRect.x = Screen.width / 2 - Screen.width / 3;
								this.quitRect.y = Screen.height / 5f * 4f - this.newGameRect.height / 2f;
								this.quitRect.height = Screen.height / 11;
								this.quitRect.width = Screen.width / 4;
								if (GUI.Button(this.newGameRect, "New game"))
								{
									this.newGameMode = true;
								}
								if (GUI.Button(this.playGameRect, "Continue"))
								{
									// Opens the page that holds the highest unlocked area:
									// (MaxLevel-1)/9+1 in integer division, so MaxLevel 1 to 9
									// gives page 1 and MaxLevel 10 gives page 2.
									this.SelectLevel = (PlayerPrefs.GetInt("MaxLevel") - 1) / 3 / 3 + 1;
									this.levelSelectMode = true;
								}
								if (GUI.Button(this.optionsRect, "Options"))
								{
									// Syncs the checkbox from the saved key before options opens;
									// a missing key reads as 0, so vibration starts switched on.
									if (PlayerPrefs.GetInt("Vibra_off") != 1)
									{
										this.toggleTxt = true;
									}
									else
									{
										this.toggleTxt = false;
									}
									this.optionsMode = true;
								}
								if (GUI.Button(this.quitRect, "Quit"))
								{
									// Quit only switches to the exit screen, which decides on the
									// next call whether to quit at once or ask for a rating.
									this.exitMode = true;
								}
							}
						}
					}
				}
			}
		}
	}

	public void Main()
	{
	}
}
