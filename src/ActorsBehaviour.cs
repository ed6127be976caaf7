/*
 * Starts the animation picked in the inspector when the object wakes, then gives the skinned mesh
 * random colours if one is assigned. Awake writes the enum's integer value into the animator's
 * "ActivateInt" parameter and fires the "Activate" trigger. SetupMeshColors then sets two float
 * properties on the mesh's procedural material. A missing property is logged as a warning and
 * skipped.
 */
using UnityEngine;

public class ActorsBehaviour : MonoBehaviour {

#region Variables

	/// <summary>
	/// Each member's value is the integer sent to the animator, and each name ends with that same
	/// number.
	/// </summary>
	public enum ActorsAnimatorTriggers
	{
		victory_jumping_0 = 0,
		angry_1 = 1,
		arm_stretching_2 = 2,
		blow_a_kiss_3 = 3,
		clapping_4 = 4,
		listening_to_music_5 = 5,
		speedbag_6 = 6,
		wiping_sweat_7 = 7,
		walk_in_circle_8 = 8,
		walking_9 = 9,
		waving_stand_10 = 10,
		waving_seated_11 = 11,
		boxing_12 = 12,
		pointing_13 = 13,
		crawl_backwards_14 = 14,
		laying_15 = 15,
		gaming_seated_16 = 16,
		rock_N_roll_17 = 17,
		cartwheel_18 = 18,
		banging_fist_Seated_19 = 19,
		dancing_hip_hop_20 = 20,
		taunt_chest_21 = 21,
		victory_B_22 = 22,
		crew_2D_A_23 = 23,
		crew_2D_B_24 = 24,
		crew_2D_C_25 = 25,
		waving_Show_26 = 26,
	}

    public ActorsBehaviour.ActorsAnimatorTriggers actorsAnimatorTriggers;

    public Animator animator;
    public SkinnedMeshRenderer skinMesh;

    private ProceduralMaterial proceduralMaterial;

    /// <summary>
    /// The parameter names are hashed once per instance, so Awake passes ints rather than strings.
    /// </summary>
    private int a_Activate = Animator.StringToHash("Activate");
    private int a_ActivateInt = Animator.StringToHash("ActivateInt");

    public string color1PropertyName = "Color1";
    public string color2PropertyName = "Color2";

    public float[] pantsColors;

#endregion

    void Awake()
    {
        // The integer is set before the trigger fires, so it is in place when the trigger is
        // raised in the same call.
        animator.SetInteger(a_ActivateInt, (int)actorsAnimatorTriggers);
        animator.SetTrigger(a_Activate);

        // This overwrites any inspector value on every Awake, so the three candidate Color2 values
        // are always these.
        pantsColors = new float[3] { 0.25f, 1f, 0.2f };

        if (skinMesh != null)
        {
            SetupMeshColors();
        }
    }


    void SetupMeshColors()
    {
        // only Procedural Materials supported
        proceduralMaterial = skinMesh.material as ProceduralMaterial;

        // Each property is checked before it is set, and the textures are rebuilt after each set.
        if (proceduralMaterial.HasProceduralProperty(color1PropertyName))
        {
            proceduralMaterial.SetProceduralFloat(color1PropertyName, Random.Range(0, 1f));
            proceduralMaterial.RebuildTextures();
        }
        else
        {
            Debug.LogWarning("No Procedural Property with the name " + color1PropertyName + " in " + gameObject + ". Procedural Material: " + proceduralMaterial.name + ".");
        }

        if (proceduralMaterial.HasProceduralProperty(color2PropertyName))
        {
            // The int overload of Random.Range excludes its upper bound, so with three entries the
            // index is 0, 1 or 2.
            proceduralMaterial.SetProceduralFloat(color2PropertyName, pantsColors[Random.Range(0, pantsColors.Length)]);
            proceduralMaterial.RebuildTextures();
        }
        else
        {
            Debug.LogWarning("No Procedural Property with the name " + color2PropertyName + " in " + gameObject + ". Procedural Material: " + proceduralMaterial.name + ".");
        }
    }
}
