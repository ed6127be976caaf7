using UnityEngine;
using System;

/// <summary>
/// Class that represents a joint linked to a body part, with an effect value.
/// </summary>
[Serializable]
public class NonAffectedJoints : ICloneable
{
    public Transform joint;
    public BodyPart bodyPart;
    public float effect;

    public object Clone ()
    {
        return CloneObject.Clone (this);
    }
}

/// <summary>
/// Serializable class for defining legacy animations and Speed
/// </summary>
[Serializable]
public class LegacyAnimationData
{
    public AnimationClip clip;
    public string clipName;
    public WrapMode wrapMode;
    /// <summary>
    /// The fields marked HideInInspector are public but hidden in the inspector, so they are meant
    /// to be filled from code.
    /// </summary>
    [HideInInspector]
    public float length;
    [HideInInspector]
    public AnimationState animState;
    public float speed = 1;
    [HideInInspector]
    public float originalSpeed = 1;
    [HideInInspector]
    public float normalizedSpeed = 1;

}

/// <summary>
/// Serializable class for defining body part visibility changes during an animation.
/// </summary>
[Serializable]
public class BodyPartVisibilityChange : ICloneable
{
    private bool _casted = false;

    public int castingFrame;
    public BodyPart bodyPart;
    public bool visible;

    public bool casted {
        get { return _casted; }
        set { _casted = value; }
    }

    public object Clone ()
    {
        return CloneObject.Clone (this);
    }
}

/// <summary>
/// Input Event Class represent the possible simultaneous actions happening on the same command
/// </summary>
public class InputEvents  {
	/// <summary>
	/// One instance is shared by every caller. Its setters are protected, so code outside the class
	/// and its subclasses cannot change it.
	/// </summary>
	private static InputEvents _Default = new InputEvents();
	public static InputEvents Default {
		get { return _Default; }
	}
	
	public float axis { get; protected set; }
	public float axisRaw { get; protected set; }
	public bool button { get; protected set; }

	public InputEvents() : this(0.0f, 0.0f, false)
	{ }
	public InputEvents(bool button) : this(0.0f, 0.0f, button)
	{ }
	/// <summary>
	/// Any non-zero axis counts as pressed. For example, -1 gives button true and 0 gives false.
	/// </summary>
	public InputEvents(float axis) : this(axis, axis, axis != 0.0f)
	{ }
	/// <summary>
	/// Here the button follows axisRaw, not axis. So axis 0 with axisRaw 0.3 still counts as
	/// pressed.
	/// </summary>
	public InputEvents(float axis, float axisRaw) : this(axis, axisRaw, axisRaw != 0.0f)
	{ }
	public InputEvents(InputEvents other) : this(other.axis, other.axisRaw, other.button)
	{ }
	protected InputEvents(float axis, float axisRaw, bool button) {
		this.axis = axis;
		this.axisRaw = axisRaw; 
		this.button = button;
	}
	
}
