// Stand-in for UFE's AICondition: one condition of an AI event (only held in AIEvent.conditions).
[System.Serializable]
public class AICondition
{
}
