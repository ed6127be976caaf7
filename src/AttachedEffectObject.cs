/*
 * Effect object whose Animator is stepped from UFE's OnFixedUpdate event, subscribed only while
 * the object is enabled, and which copies its fields into a serialized game-state record.
 */
using UnityEngine;
using Assets.Scripts.GameState;

public class AttachedEffectObject : MonoBehaviour, IPrivateSerliazedClass<Assets.Scripts.GameState.Serializers.SerializedDataAttachedEffectObject>
{
    [Header("References")]
    public Animator animator;

    [Header("Configuration")]
    public string attachedEffectID;
    UFE ufe;

    void Awake()
    {
        ufe = FindObjectOfType<UFE>();
        //We deactivate Unity's animator Update function to have full frame control of the object, so that we can pause the animations in slow motion, etc.
        if (animator != null)
        {
            animator.enabled = false;
            // AlwaysAnimate keeps the manually driven Animator evaluating even when its renderer
            // is off screen.
            animator.cullingMode = AnimatorCullingMode.AlwaysAnimate;
        }
    }

    void OnEnable()
    {
        if (animator != null)
        {
            // This pairs with the removal in OnDisable; both are skipped without an animator, so
            // the handler never runs against a null one. ufe is set in Awake, which runs before
            // the first OnEnable.
            ufe.OnFixedUpdate += new UFE.DoAllUpdate(Ufe_OnFixedUpdate);
        }
    }

    void OnDisable()
    {
        if (animator != null)
        {
            ufe.OnFixedUpdate -= new UFE.DoAllUpdate(Ufe_OnFixedUpdate);
        }
    }

    void Ufe_OnFixedUpdate()
    {
        // Advances the animation by exactly one fixed step per UFE fixed tick.
        animator.Update(Time.fixedDeltaTime);
    }

    public void DeactivateEvent()
    {
        FrameLog.Log("AttachedEffectObject.DeactivateEvent");
        gameObject.SetActive(false);
    }

    public void WriteClassSerializedData(ref Assets.Scripts.GameState.Serializers.SerializedDataAttachedEffectObject data, GameStateCollector collector)
    {
        data.attachedEffectID = attachedEffectID;

        // Boolean flags pass through the collector under their field names and the returned value
        // is stored; references go through ClassSerializer.
        data.useGUILayout = collector.HashAndCollect("useGUILayout", this.useGUILayout);
        data.enabled = collector.HashAndCollect("enabled", this.enabled);
        data.isActiveAndEnabled = collector.HashAndCollect("isActiveAndEnabled", this.isActiveAndEnabled);

        data.name = this.name;

        data.animator = ClassSerializer.Serialize("animator", this.animator, collector);

        data.transform = ClassSerializer.Serialize("transform", this.transform, collector);

        data.gameObject = ClassSerializer.Serialize("gameObject", this.gameObject, collector);
    }
}
