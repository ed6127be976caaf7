/*
 * Drives facial expressions on a skinned mesh by setting blend shape weights and rotating three
 * optional mouth joints: lower teeth, upper teeth and tongue. UpdateTransforms runs on enable and
 * on start and records each joint's rest rotation. ResetMouthTransforms restores those rest
 * rotations before a new expression is applied. An expression comes from the serialized
 * expressionsGrp list, picked either at random among entries with a matching hit strength or by
 * exact name. Helper methods read blend shape names and counts from the renderer's shared mesh and
 * cache that mesh in m.
 */
using System.Collections.Generic;
using UnityEngine;

[ExecuteInEditMode]
public class BlendShapeManager : MonoBehaviour {

	[SerializeField]
	public SkinnedMeshRenderer bustMesh;
	private Mesh m;
	private string finalResult;
	private string[] blendNames;
	private int indexP;

    private Quaternion jointRotation1;
    private Quaternion jointRotation2;
    private Quaternion jointRotation3;
        
    [SerializeField]
    private Quaternion downToothOrig = new Quaternion(0.0f, 0.0f, 0.0f, 0.0f);
	[SerializeField]
	private Quaternion upToothOrig = new Quaternion(0.0f, 0.0f, 0.0f, 0.0f);
	[SerializeField]
	private Quaternion tongueOrig = new Quaternion(0.0f, 0.0f, 0.0f, 0.0f);

    [SerializeField]
    public Transform upTooth;
    [SerializeField]
    private Transform upToothTemp;

    [SerializeField]
    public Transform downTooth;
    [SerializeField]
    private Transform downToothTemp;

    [SerializeField]
    public Transform tongue;
    [SerializeField]
    private Transform tongueTemp;

	[SerializeField]
	public List<BlendShapeGrp> expressionsGrp = new List<BlendShapeGrp>(); 
	private List<BlendShapeGrp> expressionsGrpTemp = new List<BlendShapeGrp>(); 

	private int actualBlend;

	// Use this for initialization
	void Start () {
		
		UpdateTransforms ();
        		
		ResetMouthTransforms ();
	}

    void OnEnable()
    {
        UpdateTransforms();
    }

    public void CallFace(HitStrengh _hitStrengh)
    {        
        // The reused temp list holds only the current call's matches. If nothing matches, the
        // mouth and the weights are left untouched.
        expressionsGrpTemp.Clear();

        for (int i = 0; i < expressionsGrp.Count; i++)
        {
            if (expressionsGrp[i].hitType.Equals(_hitStrengh))
                expressionsGrpTemp.Add(expressionsGrp[i]);                
        }

        if (expressionsGrpTemp.Count > 0)
        {
            // The integer overload of Random.Range excludes the upper bound, so three matches give
            // an index of 0, 1 or 2.
            int index = Random.Range(0, expressionsGrpTemp.Count);

            // The rotate methods keep the joint's current local x angle. Resetting first makes
            // that angle come from the rest pose rather than from the previous expression.
            ResetMouthTransforms();
            RotateDownTooth(expressionsGrpTemp[index].downToothXValue, expressionsGrpTemp[index].downToothYValue);
            RotateUpTooth(expressionsGrpTemp[index].upToothValue);
            RotateTongue(expressionsGrpTemp[index].tongueXValue, expressionsGrpTemp[index].tongueYValue);

	            // Only the listed shapes are written, so weights set by an earlier expression stay
	            // on unless ResetAllWeights is called. actualBlend ends as the id of the last
	            // entry.
	            for (int i = 0; i < expressionsGrpTemp[index].expressions.Count; i++)
				{						
					ChangeWeightValue(expressionsGrpTemp[index].expressions[i].weightValue, expressionsGrpTemp[index].expressions[i].blendShapeId);
					actualBlend = expressionsGrpTemp[index].expressions[i].blendShapeId;
				}
	    }        
	}

	public void CallFace(string faceName)
    {				                

		// Every group whose name equals faceName is applied in list order. With duplicate names,
		// later groups overwrite the joints and any shared weights.
		for (int i = 0; i < expressionsGrp.Count; i++)
        {
			if(expressionsGrp[i].m_name.Equals(faceName))
			{
				ResetMouthTransforms();
				RotateDownTooth(expressionsGrp[i].downToothXValue, expressionsGrp[i].downToothYValue);
				RotateUpTooth(expressionsGrp[i].upToothValue);
				RotateTongue(expressionsGrp[i].tongueXValue, expressionsGrp[i].tongueYValue);
				
				for (int j = 0; j < expressionsGrp[i].expressions.Count; j++)
				{						
					ChangeWeightValue(expressionsGrp[i].expressions[j].weightValue, expressionsGrp[i].expressions[j].blendShapeId);
					actualBlend = expressionsGrp[i].expressions[j].blendShapeId;
				}
			}
		}  		
	}

    public void ResetCurrentlyWeight()
    {
        ResetMouthTransforms();
        ResetAllWeights();
    }
		
	public void ResetAllWeights()
    {
		ResetMouthTransforms();

		// BlendShapeCount is re-evaluated on every pass and also refreshes m. Only weights above
		// zero are written back to zero.
		for (int i=0; i < BlendShapeCount(); i++)
        {
			if (bustMesh.GetBlendShapeWeight(i) > 0.0f)
            {
				bustMesh.SetBlendShapeWeight(i, 0.0f);
			}
		}
	}
		
	/// <summary>
	/// Rebuilds the whole name array on each call and returns one entry. It returns "No mesh" when
	/// no renderer is assigned, and an index outside 0 to count-1 throws.
	/// </summary>
	public string BlendShapesName(int index)
    { 
		if (bustMesh == null)
		{
			m = null;
			return "No mesh";	
		}

		if (m == null || m != bustMesh)
		{
			m = bustMesh.sharedMesh; 
		    	
		}

		blendNames = new string[m.blendShapeCount];
		
		for (int i=0; i < m.blendShapeCount; i++)
		{
			// Keeps the text after the first dot, so "Face.Smile" gives "Smile". With no dot,
			// IndexOf returns -1 and Substring(0) keeps the whole name.
			indexP = m.GetBlendShapeName(i).IndexOf(".");
			finalResult = m.GetBlendShapeName(i).Substring(indexP + 1);
			blendNames[i] = finalResult;
		}
		return blendNames[index];
	}

	/// <summary>
	/// Same name stripping as the indexed overload, but it returns the whole array, or null when no
	/// renderer is assigned.
	/// </summary>
	public string[] BlendShapesName()
    { 
		if (bustMesh == null)
		{
			m = null;
			return null;	
		}

		if (m == null || m != bustMesh)
		{
			m = bustMesh.sharedMesh; 		
		}

		blendNames = new string[m.blendShapeCount];
		
		for (int i=0; i < m.blendShapeCount; i++)
		{
			indexP = m.GetBlendShapeName(i).IndexOf(".");
			finalResult = m.GetBlendShapeName(i).Substring(indexP + 1);
			blendNames[i] = finalResult;
		}
		return blendNames;
	}
		
	public int BlendShapeCount()
    {
		if (bustMesh == null)
		{
			m = null;
			return 0;
		}

	    m = bustMesh.sharedMesh;

		return m.blendShapeCount;		
	}

	private void ChangeWeightValue(float value, int eIndex)
    {
		bustMesh.SetBlendShapeWeight(eIndex, value);
	}

	public void ResetMouthTransforms()
	{
        if(downTooth != null)
            downTooth.localRotation = downToothOrig;

		if(upTooth != null)
			upTooth.localRotation = upToothOrig;

		if(tongue != null)
			tongue.localRotation = tongueOrig;
	}

	/// <summary>
	/// Clearing the slot of an unassigned joint lets a joint assigned later get its own rest
	/// rotation recorded.
	/// </summary>
	public void UpdateTransforms()
	{
        if (downTooth == null)
        {
            downToothTemp = null;
            downToothOrig = new Quaternion(0.0f, 0.0f, 0.0f, 0.0f);
        }

		if (upTooth == null)
		{
			upToothTemp = null;
			upToothOrig = new Quaternion(0.0f, 0.0f, 0.0f, 0.0f);
		}

		if (tongue == null)
		{
			tongueTemp = null;
			tongueOrig = new Quaternion(0.0f, 0.0f, 0.0f, 0.0f);
		}

        // The original rotation is recorded only while the slot is empty. Later calls keep
        // the first recorded pose, and each instance has its own slots.
        if (downToothTemp == null && downTooth != null)
        {
            downToothTemp = downTooth;
            downToothOrig = downTooth.localRotation;
        }

		if (upToothTemp == null && upTooth != null) 
		{
			upToothTemp = upTooth;
			upToothOrig = upToothTemp.localRotation;
		}

		if (tongueTemp == null && tongue != null) 
		{
			tongueTemp = tongue;
			tongueOrig = tongueTemp.localRotation;
		}
		
	}

	public void RotateDownTooth(float xValue, float yValue)
	{
		if (downTooth == null)
			return; 

		// The current local x Euler angle is kept, xValue becomes the y angle and yValue becomes
		// the z angle. For example, a current x of 20 with arguments 10 and -5 gives Euler(20, 10,
		// -5).
		jointRotation1 = Quaternion.Euler(downTooth.localEulerAngles.x, xValue, yValue);
        downTooth.localRotation = jointRotation1;
	}

	public void RotateUpTooth(float value)
	{
		if (upTooth == null)
			return; 

		// Only the z angle changes; x and y are read back from the joint's current rotation.
		jointRotation2 = Quaternion.Euler(upTooth.localEulerAngles.x, upTooth.localEulerAngles.y, value);				
		upTooth.localRotation = jointRotation2;
	}
	public void RotateTongue(float xValue, float yValue)
	{
		if (tongue == null)
			return; 

		// Uses the same axis mapping as the lower teeth: xValue drives y and yValue drives z.
		jointRotation3 = Quaternion.Euler(tongue.localEulerAngles.x, xValue, yValue);
		tongue.localRotation = jointRotation3;
	}
}
