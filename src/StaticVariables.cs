/*
 * Holds game state in static fields that scripts in any scene read and write directly. reset puts
 * the score, health, counters, flags and level numbers back to their starting values.
 */
using UnityEngine;

public class StaticVariables {

	public static bool soundsEnabled=true;
	public static bool isHorseMoving;
	public static int mScore=0;
	public static bool isHorseDead;
	public static int mHealth=100;
	public static int score_increment=5;
	public static int health_decrement=10;

	public static int MaxLevels = 6;
	public static int ColliderCounter;
	public static int CrossHurdle;
	public static int CarrotCount;
	public static int TreeCount;
	public static bool game_Pause;
	public static int currentLevel = 1;
	public static int unlockedLevel = 1;
	public static bool isHorseAnimatingJumporRearUp;
	public static bool isStandAnimRunning;
    public static bool isGameComplete;
	public static int wolfNumber=1;

	/// <summary>
	/// MaxLevels and soundsEnabled are left as they are, and both currentLevel and unlockedLevel go
	/// back to 1.
	/// </summary>
	public static void reset() 
	{
        isGameComplete = false;
		isHorseMoving=false;
		mScore=0;
		mHealth=100;
		isHorseDead=false;
		score_increment=5;
		health_decrement=10;
		game_Pause=false;
		isHorseAnimatingJumporRearUp=false;
		isStandAnimRunning=false;
		ColliderCounter=0;
		CrossHurdle=0;
		CarrotCount=0;
		TreeCount=0;
		wolfNumber=1;

		currentLevel = 1;
		unlockedLevel = 1;

	}

}
