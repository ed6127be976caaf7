/// <summary>
/// The different parts of the body that can be animated during an IK move.
/// </summary>
public enum BodyPart
{ 
    /// <summary>
    /// none is 0 and the default, and root is 16. custom8 and custom9 hold 24 and 25, not the
    /// numbers in their names.
    /// </summary>
    none,
    head,
    upperTorso,
    lowerTorso,
    leftUpperArm,
    rightUpperArm,
    leftForearm,
    rightForearm,
    leftHand,
    rightHand,
    leftThigh,
    rightThigh,
    leftCalf,
    rightCalf,
    leftFoot,
    rightFoot,
    root,
    Ceiling,
	Floor,
	OpponentFloor,
    OpponentCeiling,
    OpponentTorso,
    OpponentNeck,
    OpponentHead,
    custom8,
    custom9
};
