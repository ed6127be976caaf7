/*
 * Runs the pool through its public calls. A one-object pool with a step of one is set up on an
 * inactive host, then two requests, a recycle and a third request check that it hands out fresh
 * copies placed where asked, parks returned objects under the host, and hands them out again.
 */
using UnityEngine;
using Xunit;

// The game's object pool as the engine runs it: objects are made from the prefab up front, handed out, recycled and reused.
public class PoolTests : EngineTest
{
	[Fact]
	public void ThePoolHandsOutItsPrefabCopiesTakesThemBackAndGrowsWhenEmpty()
	{
		GameObject prefab = new GameObject("Spark");
		prefab.AddComponent<PoolComponent>();
		GameObject host = new GameObject("Pool");
		host.SetActive(false);
		ObjectPoolManager pool = host.AddComponent<ObjectPoolManager>();
		pool.destroyOnLoad = true;
		pool.objectList = new[] { new PoolObject { prefab = prefab, poolObjectName = "FX_Explosion_Body", poolStartSize = 1, poolStep = 1 } };
		host.SetActive(true);

		Transform first = (Transform)pool.Instantiate(PrefabsEnum.FX_Explosion_Body, new Vector3(1, 2, 0), Quaternion.identity, typeof(Transform));
		Assert.NotSame(prefab.transform, first);
		Assert.True(first.gameObject.activeSelf);
		Assert.NotNull(first.GetComponent<PoolComponent>());
		Assert.Equal(new Vector3(1, 2, 0), first.position);

		// With a start size of one, the pool is empty here, so this request must grow it by the
		// step and give a different object.
		Transform second = (Transform)pool.Instantiate(PrefabsEnum.FX_Explosion_Body, Vector3.zero, Quaternion.identity, typeof(Transform));
		Assert.NotSame(first, second);

		pool.RecicleObject(PrefabsEnum.FX_Explosion_Body, first.gameObject);
		Assert.False(first.gameObject.activeSelf);
		Assert.Same(host.transform, first.parent);
		// The recycled first object is the only free one, so reuse returns that very instance.
		Assert.Same(first, pool.Instantiate(PrefabsEnum.FX_Explosion_Body, Vector3.zero, Quaternion.identity, typeof(Transform)));
	}
}
