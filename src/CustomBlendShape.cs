/*
 * Serializable data for groups of weighted blend shapes. A BlendShape pairs an integer id with a
 * float weight. A BlendShapeGrp bundles an id, a name, a hit type, five float values, and a list
 * of BlendShapes with a parallel list of visibility flags. The copying constructor builds an
 * independent duplicate under a new id.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
[Serializable]
public class BlendShape
{
    public int blendShapeId;
    public float weightValue;

    public BlendShape() { }
    public BlendShape(int _blendID, float _wValue)
    {
        blendShapeId = _blendID;
        weightValue = _wValue;
    }
}

// 5 BlendShapes (Upper Tooth, Under Tooth X, Under Tooth Y, Tongue X, Tongue Y)
[Serializable]
public class BlendShapeGrp
{
    public int m_ID = 0;
    public string m_name = "Empty";
    public HitStrengh hitType = HitStrengh.None;
    [SerializeField]
    public float upToothValue;
    [SerializeField]
    public float downToothXValue;
    [SerializeField]
    public float downToothYValue;
    [SerializeField]
    public float tongueXValue;
    [SerializeField]
    public float tongueYValue;
    [SerializeField]
    public List<BlendShape> expressions = new List<BlendShape>();
    public List<bool> showExpressionsSlots = new List<bool>();

    public BlendShapeGrp()
    {
    }

    public BlendShapeGrp(int id)
    {
        m_ID = id;
    }

    /// <summary>
    /// Builds a copy under the given id. Each BlendShape is recreated, so editing the copy's
    /// entries leaves the source untouched. The name gains a suffix: "Smile" becomes "Smile_Copy".
    /// </summary>
    public BlendShapeGrp(BlendShapeGrp newGroup, int id)
    {
        for (int i = 0; i < newGroup.expressions.Count; i++)
            expressions.Add(new BlendShape(newGroup.expressions[i].blendShapeId, newGroup.expressions[i].weightValue));

        // Only the number of the source's flags carries over; every slot in the copy starts as
        // true, whatever the source held.
        for (int i = 0; i < newGroup.showExpressionsSlots.Count; i++)
            showExpressionsSlots.Add(true);

        hitType = newGroup.hitType;
        m_ID = id;
        upToothValue = newGroup.upToothValue;
        downToothXValue = newGroup.downToothXValue;
        downToothYValue = newGroup.downToothYValue;
        tongueXValue = newGroup.tongueXValue;
        tongueYValue = newGroup.tongueYValue;
        m_name = newGroup.m_name + "_Copy";
    }
}
