// Stand-in for NGUI's TweenTransform: its end transforms are scene data that is not kept here, so it moves nothing.
public class TweenTransform : UITweener
{
	protected override void OnUpdate(float sampleFactor)
	{
	}
}
