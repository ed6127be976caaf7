// Stand-in for UFE's HurtBox: the area an attack strikes with (shape, rectangle or circle, offset, body part), read by the hit test; writes its fields into the game-state snapshot.
using Assets.Scripts.GameState;
using Assets.Scripts.GameState.Serializers;
using UnityEngine;

[System.Serializable]
public class HurtBox : IPrivateSerliazedClass<SerializedDataHurtBox>
{
	public BodyPart bodyPart;
	public Rect rect;
	public HitBoxShape shape;
	public bool followXBounds;
	public bool followYBounds;
	public float radius;
	public Vector2 offSet;
	public bool isBlock;
	public Vector3 position;
	public Rect rendererBounds;

	public void WriteClassSerializedData(ref SerializedDataHurtBox data, GameStateCollector collector)
	{
		data.bodyPart = collector.HashAndCollect("bodyPart", bodyPart);
		data.rect = collector.HashAndCollect("rect", rect);
		data.shape = collector.HashAndCollect("shape", shape);
		data.followXBounds = collector.HashAndCollect("followXBounds", followXBounds);
		data.followYBounds = collector.HashAndCollect("followYBounds", followYBounds);
		data.radius = collector.HashAndCollect("radius", radius);
		data.offSet = collector.HashAndCollect("offSet", offSet);
		data.isBlock = collector.HashAndCollect("isBlock", isBlock);
		data.position = collector.HashAndCollect("position", position);
		data.rendererBounds = collector.HashAndCollect("rendererBounds", rendererBounds);
	}
}
