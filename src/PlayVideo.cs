/*
 * Plays Background.mov full screen, without controls, when the object awakes.
 */
using UnityEngine;

public class PlayVideo : MonoBehaviour {
	
	public void Awake () {
		
	 Handheld.PlayFullScreenMovie ("Background.mov", Color.white, FullScreenMovieControlMode.Hidden, FullScreenMovieScalingMode.AspectFill);
	}
}
