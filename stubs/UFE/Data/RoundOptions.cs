// Stand-in for UFE's round options (GlobalInfo.roundOptions): rounds, timer, start positions, stage width, delays and the KO slow motion.
[System.Serializable]
public class RoundOptions
{
	public int totalRounds;
	public bool hasTimer;
	public float timer;
	public float timerSpeed = 100;
	public bool timerCountsUp;
	public float p1XPosition;
	public float p2XPosition;
	public float maxDistance = 30;
	public bool allowMovement;
	public bool resetPositions;
	public bool resetLifePoints;
	public float endGameDelay;
	public float newRoundDelay;
	public bool slowMotionKO;
	public float slowMotionRate;
}
