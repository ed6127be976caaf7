/*
 * Applies a near and far colour grading shader to this camera's image, in the editor as well as in
 * play. OnEnable finds the shader and builds a material for it, and OnRenderImage pushes the
 * colour, distance and falloff fields into that material before each blit.
 */
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
public class CustomPostProcess : MonoBehaviour {
	#region Variables

	public Shader postShader;

	private Material postMaterial;

	public Color farColor;
	public Color nearColor;

	public float transitionDistance = 4.5f;
	public float falloff = 500;

	const string nearColorP = "_NearColor";
	const string farColorP = "_FarColor";
	const string tDistanceP = "_TransitionDistance";
	const string falloffP = "_Falloff";

	#endregion
	
	private void OnEnable() {
		if(postShader == null){
			// Falls back to a shader looked up by name when none is assigned in the inspector.
			postShader = Shader.Find("Flux/Post/ColorGrading");
		}

		if (postMaterial == null && postShader != null) {
			postMaterial = CheckShaderAndCreateMaterial (postShader,postMaterial);
		}
	}

	protected Material CheckShaderAndCreateMaterial (Shader s, Material m2Create){
		if (!s)	{
			Debug.Log ("Missing shader in " + ToString ());
			enabled = false;
			return null;
		}
		
		// Reuses the passed material only if it already wraps this same supported shader;
		// otherwise a new one is built.
		if (s.isSupported && m2Create && m2Create.shader == s) {
			return m2Create;
		}
		
		if (!s.isSupported){
			Debug.Log ("The shader " + s.ToString () + " on effect "+ToString ()+" is not supported on this platform!");
			return null;
		}
		else{

			m2Create = new Material (s);	
			// DontSave keeps the generated material from being saved with the scene.
			m2Create.hideFlags = HideFlags.DontSave;			
			if (m2Create)
				return m2Create;
			else
				return null;
		}
	}
	
	void OnRenderImage(RenderTexture source, RenderTexture destination){
		// The fields are pushed every frame, so changes in the inspector reach the shader on the
		// next rendered image.
		postMaterial.SetVector (nearColorP, nearColor);
		postMaterial.SetVector (farColorP, farColor);
		postMaterial.SetFloat (tDistanceP, transitionDistance);
		postMaterial.SetFloat (falloffP, falloff);

		Graphics.Blit (source, destination, postMaterial, 0);
	}
}
