/*
 * Plays the car hazard loop event while enabled and stops it on disable.
 */
using UnityEngine;

public class AudioHelperCrimsonCar : AudioController
{
	private void OnEnable()
    {
		PlayEvent("Play_hazard_car_loop");
		print("CARRRROO IN");
	}

	private void OnDisable()
    {
		StopEvent("Play_hazard_car_loop", 1);
		print("CARRRROO OUT");
	}
}
