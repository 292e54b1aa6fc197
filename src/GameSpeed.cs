/*
 * Holds a global speed multiplier, 1 by default, that PhysicComponent scales motion by, and
 * forwards time queries to FlashUtils.
 */
using UnityEngine;



public class GameSpeed  {
	
	
	public static float speed = 1;
	
	public GameSpeed() {

	}
	
	public static float getSpeed() {
		return speed;
	}

	public static float getTime()
	{
		return FlashUtils.myGetTime();
	}
	
	public static float getDeltaTime() {
		return FlashUtils.myGetDeltaTime();
	}

	public static float getDeltaTimeInFrame()
	{
		return FlashUtils.myGetDeltaTimeInFrame();
	}
}
