// The Loading scene: LoadingManager shows a limb and tips, then loads the scene FlowControl asks for.
using UnityEngine;
using static SceneParts;

public static class LoadingScene
{
	public static void Build()
	{
		LoadingManager loading = Add<LoadingManager>("LoadingManager");
		loading.timeBeforeLoad = 2f;
		loading.timeToAppearTips = 0.5f;
		loading.timeBetweenTips = 4f;
		loading.enableTips = true;
		loading.loadingAnimator = loading.gameObject.AddComponent<Animator>();
		loading.tipsLabel = Label("Tip", loading.transform);
		loading.demoquotesLabel = Label("DemoQuote", loading.transform);
		// Nine limbs, one shown at random.
		loading.loadingLimbs = Objs("Limb", loading.transform, 9, false);
	}
}
