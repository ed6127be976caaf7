using UnityEngine;
using CriMana;

/// <summary>
/// Installs a shader-choosing callback on the movie player so each movie can be drawn with a chosen
/// shader.
/// </summary>
public class ChangeMovieShader : MonoBehaviour {
	public CriManaMovieMaterial	controller;
	public Shader				customShader;

	void OnEnable() {
		// Hook in shader dispatcher if we have a controller
		if (controller == null) {
			// GetComponent if it's not set in the inspector
			controller = GetComponent<CriManaMovieMaterial>();
		}
		// Without a CriManaMovieMaterial on this object or set in the inspector, no callback is
		// installed and the player keeps its own choice.
		if (controller != null) {
			// Set shader dispatcher
			controller.player.SetShaderDispatchCallback(ShaderDispatch);
		}
	}

	// Modify this callback to decide what shader to use
	public Shader ShaderDispatch(MovieInfo movieInfo, bool additiveMode) {
		// Any codec other than SofdecPrime logs an error and falls back to customShader.
		if (movieInfo.codecType != CodecType.SofdecPrime) {
			Debug.LogError("Unknonw codec type");
			return customShader;
		}
		// Shader.Find looks shaders up by name, so customShader must also be included in the build
		// for the non-additive path to find it.
		return Shader.Find(additiveMode ?
		// NOTE: You need to create custom shaders, the following names are not valid
	             "name of the shader used in additive blending" :
	             customShader.name);
	}
}
