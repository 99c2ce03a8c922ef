/*
 * Checks that saved day, food and damage survive a restart and come back through the menu buttons,
 * and that the sound and control settings toggle and persist. Each test writes PlayerPrefs,
 * restarts the run on the same file and reads the menu and game texts.
 */
using Completed;
using UnityEngine;
using Xunit;

// Saved games that survive a restart, and the sound and control settings.
public class SaveAndSettingsTests : GameTest
{
	[Fact]
	public void SavedDayFoodAndDamageResumeAfterARestart ()
	{
		// A fresh prefs file already reads day 1.
		Assert.Equal (1, PlayerPrefs.GetInt ("Days"));
		PlayerPrefs.SetInt ("Days", 5);
		PlayerPrefs.SetInt ("Food", 40);
		PlayerPrefs.SetInt ("Weapon", 6);
		Restart ();
		// The restart reads the saved day before any button is clicked.
		Assert.Equal (5, GameManager.level);
		Run ("click ContinueGame");
		Assert.Equal ("5", TextOf ("LevelText"));
		Run ("click ContinuegameButton_1 Choose Main");
		Assert.Equal ("40", TextOf ("FoodText"));
		Assert.Equal ("6", TextOf ("DpsText"));

		Run ("wait 3");
		Place (PlayerObject, 20, 20);
		Player.food = 1;
		// After starving, continuing restores day 5 and the saved 40 food, not the 1 left.
		Run ("d", "click ContinuegameButton Choose Main");
		Assert.Equal (5, GameManager.level);
		Assert.Equal ("40", TextOf ("FoodText"));
		Assert.Null (Find ("DeathImage"));
	}

	[Fact]
	public void TheEndOffersTheSecondSlotAndDayEighteen ()
	{
		PlayerPrefs.SetInt ("Days_2", 19);
		PlayerPrefs.SetInt ("Food_2", 70);
		PlayerPrefs.SetInt ("Weapon_2", 8);
		Restart ();
		// The second slot's day, food and damage are shown on the menu.
		Assert.Equal ("19", TextOf ("Best_Days"));
		Assert.Equal ("70", TextOf ("Best_Food"));
		Assert.Equal ("8", TextOf ("Best_Weapon"));
		OpenDay (19);
		Run ("click Continue_Part_2 Choose Main");
		Assert.Equal (19, GameManager.level);
		Assert.Equal ("70", TextOf ("FoodText"));
		Assert.Equal ("8", TextOf ("DpsText"));
		// From the end screen this button opens day 18 with its boss turret.
		Run ("click End_MenuScript Choose Main");
		Assert.Equal (18, GameManager.level);
		Assert.NotNull (Find ("Boss_Turret"));
	}

	[Fact]
	public void SoundTogglesFromBothStates ()
	{
		// Sound 1 means muted, so the listener starts disabled; each toggle flips it and saves the
		// opposite value.
		PlayerPrefs.SetInt ("Sound", 1);
		OpenDay (1);
		AudioListener listener = Component<AudioListener> ();
		Assert.False (listener.enabled);
		Run ("click Sound_Off");
		Assert.True (listener.enabled);
		Assert.Equal (0, PlayerPrefs.GetInt ("Sound"));
		Assert.NotNull (Find ("Sound_On"));
		Run ("click Sound_On");
		Assert.False (listener.enabled);
		Assert.Equal (1, PlayerPrefs.GetInt ("Sound"));
		Assert.NotNull (Find ("Sound_Off"));
	}

	[Fact]
	public void ControlSwitchesBetweenJoystickAndSwipe ()
	{
		OpenDay (1);
		GameObject player = Place (PlayerObject, 20, 20);
		Run ("click Control_On");
		Assert.Equal (1, PlayerPrefs.GetInt ("Control"));
		Assert.Null (Find ("JOYSTICK"));
		Assert.NotNull (Find ("Swipe_Vert_Image"));
		// In swipe mode the key "d" does nothing and only the swipe moves up.
		Run ("d", "swipe 0 0 0 200");
		Assert.Equal (new Vector3 (20, 21, 0), Cell (player));

		Run ("click Control_Off");
		Assert.Equal (0, PlayerPrefs.GetInt ("Control"));
		Assert.NotNull (Find ("JOYSTICK"));
		Assert.Null (Find ("Swipe_Vert_Image"));
		// Back on the joystick the swipe is ignored and "d" moves right.
		Run ("swipe 0 0 200 0", "d");
		Assert.Equal (new Vector3 (21, 21, 0), Cell (player));
	}
}
