// Stand-in for UFE's AIDifficultySettings: one AI difficulty level and the behaviour the AI starts with.
[System.Serializable]
public class AIDifficultySettings
{
	public AIDifficultyLevel difficultyLevel;
	public AIBehavior startupBehavior;
	public bool gutsBlockEnabled;
}
