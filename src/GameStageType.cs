/*
 * Names the phases of play held in GameStage.Stage.
 */
using UnityEngine;

public enum GameStageType{
	Start,
	Pause,
	Play,
    NextLevel
}
