// Stand-in for UFE's BendingSegment: one chain of bones HeadLookScript turns (the game only holds them).
[System.Serializable]
public class BendingSegment
{
}
