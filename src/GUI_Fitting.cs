/*
 * Runs the upgrade screen between rounds. Start reads the stored TotalXP, maps it to levels 1 to 7
 * using thresholds it writes into ball_level_step, and loads the three saved upgrade slots. OnGUI
 * redraws every frame, sized to the screen, showing XP, the level, three slots with arrow buttons
 * and a description of the selected upgrade. The arrows call next_bonus and prev_bonus, which step
 * a slot through a fixed, level-gated order and save it at once. Two buttons load the Level1 and
 * Menu scenes.
 */
using UnityEngine;

public class GUI_Fitting : MonoBehaviour
{
	int ball_level;
	int total_game_score;
	/// <summary>
	/// Sized in the inspector; Start fills indices 1 to 6, index 0 is unused, and OnGUI reads the
	/// entry at the current level.
	/// </summary>
	public int[] ball_level_step;
	
	public int bonus_cur1;
	public int bonus_cur2;
	public int bonus_cur3;
	public int bonus_max;
	public int cur_bonus;
	string name_engine;
	
	public Texture LeftTexture;
	public Texture RightTexture;
	public Texture GrayLeftTexture;
	public Texture GrayRightTexture;

	public GUIStyle background;
	public GUIStyle Text;
	public GUIStyle Button;
	public GUISkin customSkin;
	
	public Font BigFonts;
	public Font LittleFonts;
	public Rect nextRoundRect;
	public Rect quitRect;

	void Start()
	{
		// GetInt returns 0 for a missing key, which places a new player at level 1.
		total_game_score = PlayerPrefs.GetInt("TotalXP");
		ball_level_step[1] = 1000;
		ball_level_step[2] = 3000;
		ball_level_step[3] = 6000;
		ball_level_step[4] = 10000;
		ball_level_step[5] = 15000;
		ball_level_step[6] = 21000;
		// Boundaries: 1000 to 3000 is level 2, 3001 is level 3, and 21000 itself is still level 6;
		// only the level 2 test uses >=.
		if(total_game_score > ball_level_step[6]) {ball_level = 7;}
		else if(total_game_score > ball_level_step[5]) {ball_level = 6;}
		else if(total_game_score > ball_level_step[4]) {ball_level = 5;}
		else if(total_game_score > ball_level_step[3]) {ball_level = 4;}
		else if(total_game_score > ball_level_step[2]) {ball_level = 3;}
		else if(total_game_score >= ball_level_step[1]) {ball_level = 2;}
		else if(total_game_score < ball_level_step[1]) {ball_level = 1;}
		name_engine = "Level " + ball_level;
		
		bonus_cur1 = PlayerPrefs.GetInt("Bonus1");
		bonus_cur2 = PlayerPrefs.GetInt("Bonus2");
		bonus_cur3 = PlayerPrefs.GetInt("Bonus3");
		
		// bonus_max equals the level, so the arrow clicks take effect only from level 2 on.
		bonus_max = ball_level;
	}
	
	void OnGUI()
	{
	GUI.skin = customSkin;
	// Screens up to 641 pixels wide get the small font.
	if(Screen.width <= 641){GUI.skin.font = LittleFonts;}
	else {GUI.skin.font = BigFonts;}
	// The background keeps a 1.6 width-to-height ratio centred vertically: on a 1280x800 screen it
	// spans y 0 to 800.
	GUI.Label(new Rect(0, Screen.height/2 - Screen.width/1.6f/2, Screen.width, Screen.width/1.6f), "", background);
		

		
		Rect RectText1;
		RectText1 = new Rect();
		RectText1.width=Screen.width;
		RectText1.height=Screen.height*0.3f;
		RectText1.x=Screen.width*0.05f;
		RectText1.y=Screen.height*0.05f;
		// XP is shown against the entry at the current level, the threshold for the next one: 2500
		// XP at level 2 reads 2500/3000.
		if(ball_level != 7)
		GUI.Label(RectText1, "XP " + total_game_score + "/" + ball_level_step[ball_level], Text);
		else
		GUI.Label(RectText1, "XP " + total_game_score, Text);
		GUI.Label(new Rect(){width=Screen.width, height=Screen.height*0.3f, x=Screen.width*0.05f, y=Screen.height*0.15f}, name_engine, Text);
		
		Rect RectButton1_left;
		RectButton1_left = new Rect();
		RectButton1_left.width=Screen.height*0.1f;
		RectButton1_left.height=Screen.height*0.1f;
		RectButton1_left.x=Screen.width*0.05f;
		RectButton1_left.y=Screen.height*0.25f;
		// Below level 2 the slot 1 arrows are drawn grey and their clicks are discarded.
		if(ball_level < 2) 
		GUI.Button(RectButton1_left, GrayLeftTexture, Button);
		else
		{
		if(GUI.Button(RectButton1_left, LeftTexture, Button) && bonus_max > 1){prev_bonus(1);}
		}
		Rect RectButton1_center;
		RectButton1_center = new Rect();
		RectButton1_center.width=Screen.width*0.3f;
		RectButton1_center.height=RectButton1_left.height;
		RectButton1_center.x=RectButton1_left.x + RectButton1_left.width;
		RectButton1_center.y=Screen.height*0.25f;
		// An empty slot 1 reads locked at level 1 and prompts a choice above it; a filled slot
		// shows its name and, when clicked, selects it for the description box.
		if(bonus_cur1 == 0)
		{
		if(ball_level == 1 || ball_level == 0) GUI.Button(RectButton1_center, "locked" , Button);
		else GUI.Button(RectButton1_center, "select upgrade" , Button);
		}
		else
		{
		if(GUI.Button(RectButton1_center, name_bonus(bonus_cur1) , Button)) {cur_bonus = bonus_cur1;}
		}
		Rect RectButton1_right;
		RectButton1_right = new Rect();
		RectButton1_right.width=Screen.height*0.1f;
		RectButton1_right.height=Screen.height*0.1f;
		RectButton1_right.x=RectButton1_center.x + RectButton1_center.width;
		RectButton1_right.y=Screen.height*0.25f;
		if(ball_level < 2) 
		GUI.Button(RectButton1_right, GrayRightTexture, Button);
		else
		{
		if(GUI.Button(RectButton1_right, RightTexture, Button) && bonus_max > 1){next_bonus(1);}
		}
		
		Rect RectButton2_left;
		RectButton2_left = new Rect();
		RectButton2_left.width=Screen.height*0.1f;
		RectButton2_left.height=Screen.height*0.1f;
		RectButton2_left.x=Screen.width*0.05f;
		RectButton2_left.y=Screen.height*0.36f;
		// Slot 2 unlocks at level 4 and slot 3 at level 7; each row repeats slot 1's layout, moved
		// down by 11% of screen height.
		if(ball_level < 4) 
		GUI.Button(RectButton2_left, GrayLeftTexture, Button);
		else
		{
		if(GUI.Button(RectButton2_left, LeftTexture, Button) && bonus_max > 1){prev_bonus(2);}
		}
		Rect RectButton2_center;
		RectButton2_center = new Rect();
		RectButton2_center.width=Screen.width*0.3f;
		RectButton2_center.height=RectButton1_left.height;
		RectButton2_center.x=RectButton1_left.x + RectButton1_left.width;
		RectButton2_center.y=Screen.height*0.36f;
		if(ball_level < 4)
		{
		GUI.Button(RectButton2_center, "locked" , Button);
		}
		else
		{
		if(bonus_cur2 == 0) GUI.Button(RectButton2_center, "select upgrade" , Button);
		else if(GUI.Button(RectButton2_center, name_bonus(bonus_cur2) , Button)) {cur_bonus = bonus_cur2;}
		}
		Rect RectButton2_right;
		RectButton2_right = new Rect();
		RectButton2_right.width=Screen.height*0.1f;
		RectButton2_right.height=Screen.height*0.1f;
		// The right arrows of every row reuse slot 1's centre rectangle for x, so the three rows
		// line up.
		RectButton2_right.x=RectButton1_center.x + RectButton1_center.width;
		RectButton2_right.y=Screen.height*0.36f;
		if(ball_level < 4)
		{
		GUI.Button(RectButton2_right, GrayRightTexture, Button);
		}
		else
		{
		if(GUI.Button(RectButton2_right, RightTexture, Button) && bonus_max > 1){next_bonus(2);}
		}
		
		Rect RectButton3_left;
		RectButton3_left = new Rect();
		RectButton3_left.width=Screen.height*0.1f;
		RectButton3_left.height=Screen.height*0.1f;
		RectButton3_left.x=Screen.width*0.05f;
		RectButton3_left.y=Screen.height*0.47f;
		if(ball_level < 7) 
		GUI.Button(RectButton3_left, GrayLeftTexture, Button);
		else
		{
		if(GUI.Button(RectButton3_left, LeftTexture, Button) && bonus_max > 1){prev_bonus(3);}
		}
		Rect RectButton3_center;
		RectButton3_center = new Rect();
		RectButton3_center.width=Screen.width*0.3f;
		RectButton3_center.height=RectButton1_left.height;
		RectButton3_center.x=RectButton1_left.x + RectButton1_left.width;
		RectButton3_center.y=Screen.height*0.47f;
		if(ball_level < 7)
		{
		GUI.Button(RectButton3_center, "locked" , Button);
		}
		else
		{
		if(bonus_cur3 == 0) GUI.Button(RectButton3_center, "select upgrade" , Button);
		else if(GUI.Button(RectButton3_center, name_bonus(bonus_cur3) , Button)) {cur_bonus = bonus_cur3;}
		}
		Rect RectButton3_right;
		RectButton3_right = new Rect();
		RectButton3_right.width=Screen.height*0.1f;
		RectButton3_right.height=Screen.height*0.1f;
		RectButton3_right.x=RectButton1_center.x + RectButton1_center.width;
		RectButton3_right.y=Screen.height*0.47f;
		if(ball_level < 7)
		{
		GUI.Button(RectButton3_right, GrayRightTexture, Button);
		}
		else
		{
		if(GUI.Button(RectButton3_right, RightTexture, Button) && bonus_max > 1){next_bonus(3);}
		}
		
		Rect RectText2;
		RectText2 = new Rect();
		RectText2.width=Screen.width*0.9f;
		RectText2.height=Screen.height*0.27f;
		RectText2.x=Screen.width/2 - RectText2.width/2;
		RectText2.y=Screen.height*0.6f;
		// cur_bonus starts at 0, so the box shows the selection prompt until a slot is clicked or
		// changed.
		GUI.Label(RectText2, desc_bonus(cur_bonus), Button);
		
  		// Screen.height/11 is integer division, so an 800-pixel screen gets a 72-pixel button.
  		nextRoundRect.height = (Screen.height/11);
		nextRoundRect.width = Screen.width/4.5f;
		nextRoundRect.x = Screen.width*0.73f;
		nextRoundRect.y = Screen.height*0.9f ;
		// Choices are already saved by the arrow handlers, so leaving by either button keeps them.
		if(GUI.Button(nextRoundRect, "Next Area")) {Application.LoadLevel("Level1");}
		
        quitRect.height = (Screen.height/11);
		quitRect.width = Screen.width/4.5f;
		quitRect.x = Screen.width*0.05f;
		quitRect.y = Screen.height*0.9f ;
		if(GUI.Button(quitRect, "Menu")) {Application.LoadLevel("Menu");}
    }
    
    public virtual string name_bonus(int bonus_cur)
    {
    	// Maps upgrade ids 1 to 8 to labels; any other id, including 0, yields null.
    	return bonus_cur == 1? "add nitro" : bonus_cur == 2? "total freeze" : bonus_cur == 3? "more bonuses" : bonus_cur == 4? "long bonus" : bonus_cur == 5? "silver bullet" : bonus_cur == 6? "large = dead" : bonus_cur == 7? "no trifle" : bonus_cur == 8? "demolitions" : null;
    }
    public virtual string desc_bonus(int bonus_cur)
    {
    	// Uses the same ids as name_bonus; 0 gives the selection prompt and unknown ids give null.
    	return bonus_cur == 0? "select upgrades" : bonus_cur == 1? "Adds 2 barrels of nitro." : bonus_cur == 2? "All bonuses but arms are replaced by freezing." : bonus_cur == 3? "Twice as many bonuses!" : bonus_cur == 4? "Bonuses do not disappear." : bonus_cur == 5? "The first five zomb killed immediately." : bonus_cur == 6? "Double the damage big zombies." : bonus_cur == 7? "Small zombies do not cause damage." : bonus_cur == 8? "Bonus explosion appears more." : null;
    }

    public virtual void next_bonus(int bonus_number)
    {
	int click = 0;
	switch (bonus_number)
	{
	case 1: click = bonus_cur1; break;
	case 2: click = bonus_cur2; break;
	case 3: click = bonus_cur3; break;
	}
	// The forward order is 0, 3, 4, 1, 2, 6, 7, 5, 8, and each step needs a minimum level. When
	// the next step is not yet allowed, or the slot is already at 8, the value stays. Example: at
	// level 3, a slot at 1 moves to 2, but a slot at 2 stays because 6 needs level 4.
	if(click == 0 && ball_level > 1) {click = 3;}
	else if(click == 3 && ball_level > 1) {click = 4;}
	else if(click == 4 && ball_level > 2) {click = 1;}
	else if(click == 1 && ball_level > 2) {click = 2;}
	else if(click == 2 && ball_level > 3) {click = 6;}
	else if(click == 6 && ball_level > 3) {click = 7;}
	else if(click == 7 && ball_level > 5) {click = 5;}
	else if(click == 5 && ball_level > 5) {click = 8;}
	// The new value is stored, becomes the described upgrade and is saved under its Bonus key at
	// once; a bonus_number outside 1 to 3 changes nothing.
	switch (bonus_number)
	{
	case 1:
	bonus_cur1 = click;
	cur_bonus = bonus_cur1;
	PlayerPrefs.SetInt("Bonus1", bonus_cur1);
	break;
	case 2:
	bonus_cur2 = click;
	cur_bonus = bonus_cur2;
	PlayerPrefs.SetInt("Bonus2", bonus_cur2);
	break;
	case 3:
	bonus_cur3 = click;
	cur_bonus = bonus_cur3;
	PlayerPrefs.SetInt("Bonus3", bonus_cur3);
	break;
	}
    }
    public virtual void prev_bonus(int bonus_number)
    {
	int click = 0;
	switch (bonus_number)
	{
	case 1: click = bonus_cur1; break;
	case 2: click = bonus_cur2; break;
	case 3: click = bonus_cur3; break;
	}
	// Walks the same order backwards, stopping at 3 with no step back to 0. Example: at level 4, 7
	// goes to 6, but 5 stays because moving from 5 needs level 6.
	if(click == 8 && ball_level > 5) {click = 5;}
	else if(click == 5 && ball_level > 5) {click = 7;}
	else if(click == 7 && ball_level > 3) {click = 6;}
	else if(click == 6 && ball_level > 3) {click = 2;}
	else if(click == 2 && ball_level > 2) {click = 1;}
	else if(click == 1 && ball_level > 2) {click = 4;}
	else if(click == 4 && ball_level > 1) {click = 3;}
	switch (bonus_number)
	{
	case 1:
	bonus_cur1 = click;
	cur_bonus = bonus_cur1;
	PlayerPrefs.SetInt("Bonus1", bonus_cur1);
	break;
	case 2:
	bonus_cur2 = click;
	cur_bonus = bonus_cur2;
	PlayerPrefs.SetInt("Bonus2", bonus_cur2);
	break;
	case 3:
	bonus_cur3 = click;
	cur_bonus = bonus_cur3;
	PlayerPrefs.SetInt("Bonus3", bonus_cur3);
	break;
	}
    }
}
