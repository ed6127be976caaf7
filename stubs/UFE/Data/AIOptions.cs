// Stand-in for UFE's AI options (GlobalInfo.aiOptions): the AI engine, its difficulty levels and the random AI's distance behaviours.
[System.Serializable]
public class AIOptions
{
	public AIEngine engine;
	public AIDifficultySettings[] difficultySettings = new AIDifficultySettings[0];
	public AIDifficultySettings selectedDifficulty = new AIDifficultySettings();
	public AIDifficultyLevel selectedDifficultyLevel;
	public float inputFrequency;
	public bool moveWhenEnemyIsDown;
	public bool attackWhenEnemyIsDown;
	public AIDistanceBehaviour[] distanceBehaviour = new AIDistanceBehaviour[0];
}
