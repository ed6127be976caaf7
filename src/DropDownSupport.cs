/*
 * Drives a demo scene from one Dropdown, whose selected index picks the active object in objects,
 * the animator state to play and the shader to use from shadersList. Materials passed to StoreMat
 * collect in fbxMats. ChangeShader() with no arguments reshades them according to the selected
 * shader's name, filling that shader's texture slots from textureSamples by each material's name,
 * and shows the snow/frost sliders only for the snow shader. SnowSlide and FrostSlide then push
 * slider values into the same stored materials, but only while that shader is selected.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DropDownSupport : MonoBehaviour
{
    public Dropdown myDrop;
    public Animator animator;
    public Shader[] shadersList;
    public GameObject[] objects;
    public TexturesLRSamples textureSamples;
    public GameObject sliders;

    /// <summary>
    /// Only grows: both StoreMat overloads append, duplicates included, and nothing in this class
    /// removes entries.
    /// </summary>
    private List<Material> fbxMats = new List<Material>();

    //Store Mats for change
    public void StoreMat(List<Material> mats)
    {
        fbxMats.AddRange(mats);
    }
    public void StoreMat(Material mat)
    {
        fbxMats.Add(mat);
    }

    //Change Objects
    public void SetObjectActive()
    {
        int index = myDrop.value;
        // With an empty array nothing is switched.
        if (objects.Length == 0)
            return;

        for (int i = 0; i < objects.Length; ++i)
        {
            // The test compares objects, so a GameObject listed twice is activated at each
            // position where it appears.
            if (objects[i] == objects[index])
            {
                objects[i].SetActive(true);
            }
            else if (objects[i].activeInHierarchy)
            {
                // Reached only for objects active in the hierarchy, so objects that are already
                // hidden get no SetActive call.
                objects[i].SetActive(false);
            }
        }
    }

    //Change Animations
    public void SetAnimation()
    {
        // The integer is set before the trigger fires, so the transition that "go" starts can read
        // the new index.
        animator.SetInteger("index", myDrop.value);
        animator.SetTrigger("go");
    }

    //Change Material Shader
    public void ChangeShader()
    {
        // With no stored materials nothing changes, not even the visibility of the sliders.
        if (fbxMats.Count > 0)
        {
            ChangeShader(fbxMats);
        }
    }
    /// <summary>
    /// This overload only swaps the shader; an index past the end of shadersList leaves the
    /// material as it is, and no textures are set.
    /// </summary>
    public void ChangeShader(Material mat)
    {
        if (myDrop.value < shadersList.Length)
        {
            mat.shader = shadersList[myDrop.value];
        }
    }
    public void ChangeShader(List<Material> mats)
    {
        // Matches on the shader's name; a shader not listed here changes nothing and leaves the
        // sliders as they were. For example, a selected shader named "Flux/Environment/Glass" runs
        // SetGlassTextures and hides the sliders.
        switch (shadersList[myDrop.value].name)
        { 
            case "UBER - DynSnow - Metallic Setup/ Core":
                SetUberTextures(mats);
                sliders.SetActive(true);
                break;
            case "Flux/CustomLight/Character":
                SetCharTextures(mats);
                sliders.SetActive(false);
                break;
            case "Flux/Environment/Glass":
                SetGlassTextures(mats);
                sliders.SetActive(false);
                break;
            default:
                break;
        }
    }

    //SnowFrost Change
    public void SnowSlide(Slider slide)
    {
        // The snow slider acts only while the snow shader is selected; otherwise its value is
        // ignored.
        switch (shadersList[myDrop.value].name)
        {
            case "UBER - DynSnow - Metallic Setup/ Core":
                ChangeSnowValues(fbxMats, slide);
                break;
            default:
                break;
        }
    }

    public void FrostSlide(Slider slide)
    {
        switch (shadersList[myDrop.value].name)
        {
            case "UBER - DynSnow - Metallic Setup/ Core":
                ChangeFrostValues(fbxMats, slide);
                break;
            default:
                break;
        }
    }

    //Change Uber Textures
    private void SetUberTextures(List<Material> mats)
    {
        if (myDrop.value < shadersList.Length)
        {
            for (int i = 0; i < mats.Count; ++i)
            {
                mats[i].shader = shadersList[myDrop.value];
                // Each slot is filled by a GetTexture call that takes the material's own name and
                // the matching texture set from textureSamples.
                mats[i].SetTexture("_MainTex", textureSamples.GetTexture(mats[i].name, textureSamples.albedo));
                mats[i].SetTexture("_MetallicGlossMap", textureSamples.GetTexture(mats[i].name, textureSamples.metallic));
                mats[i].SetTexture("_BumpMap", textureSamples.GetTexture(mats[i].name, textureSamples.normal));
                mats[i].SetTexture("_DetailMask", textureSamples.GetTexture(mats[i].name, textureSamples.detailAlbedo));
                // An alpha of 0 resets snow coverage, so a material switched to this shader has no
                // snow until the snow slider moves.
                mats[i].SetColor("_SnowColorAndCoverage", new Color(0,0,0,0));
            }
        }
    }

    private void ChangeSnowValues(List<Material> mats, Slider slide)
    {
        float value = slide.value;
        if (myDrop.value < shadersList.Length)
        {
            for (int i = 0; i < mats.Count; ++i)
            {
                // The slider value goes into the alpha of a white colour; a value of 0.5 gives
                // (1,1,1,0.5).
                mats[i].SetColor("_SnowColorAndCoverage", new Color(1,1,1, value));
            }
        }
    }
    private void ChangeFrostValues(List<Material> mats, Slider slide)
    {
        float value = slide.value;
        if (myDrop.value < shadersList.Length)
        {
            for (int i = 0; i < mats.Count; ++i)
            {
                // Frost is a plain float property, set straight from the slider value.
                mats[i].SetFloat("_Frost", value);
            }
        }
    }

    //Change Character Textures
    private void SetCharTextures(List<Material> mats)
    {
        if (myDrop.value < shadersList.Length)
        {
            for (int i = 0; i < mats.Count; ++i)
            {
                // Follows the same pattern as SetUberTextures, but fills this shader's eleven
                // texture slots, and the caller hides the sliders.
                mats[i].shader = shadersList[myDrop.value];
                mats[i].SetTexture("_Albedo", textureSamples.GetTexture(mats[i].name, textureSamples.albedo));
                mats[i].SetTexture("_Specular_map", textureSamples.GetTexture(mats[i].name, textureSamples.specularMap));
                mats[i].SetTexture("_Normal", textureSamples.GetTexture(mats[i].name, textureSamples.normal));
                mats[i].SetTexture("_maskBodyFull", textureSamples.GetTexture(mats[i].name, textureSamples.maskBodyFull));
                mats[i].SetTexture("_maskBodyBroked", textureSamples.GetTexture(mats[i].name, textureSamples.maskBodyBroked));
                mats[i].SetTexture("_BloodMask_Limbs", textureSamples.GetTexture(mats[i].name, textureSamples.bloodMaskLimbs));
                mats[i].SetTexture("_BloodMask_Body", textureSamples.GetTexture(mats[i].name, textureSamples.bloodMaskBody));
                mats[i].SetTexture("_BloodNoise", textureSamples.GetTexture(mats[i].name, textureSamples.bloodNoise));
                mats[i].SetTexture("_SecondColor_Mask", textureSamples.GetTexture(mats[i].name, textureSamples.secondColorMask));
                mats[i].SetTexture("_0", textureSamples.GetTexture(mats[i].name, textureSamples.zero));
                mats[i].SetTexture("_NoiseGlow", textureSamples.GetTexture(mats[i].name, textureSamples.noiseGlow));
            }
        }
    }

    //Change Glass textures
    private void SetGlassTextures(List<Material> mats)
    {
        if (myDrop.value < shadersList.Length)
        {
            for (int i = 0; i < mats.Count; ++i)
            {
                // Only three slots are set here; snow and frost values are not touched, so any
                // left by an earlier shader stay on the material.
                mats[i].shader = shadersList[myDrop.value];
                mats[i].SetTexture("_Diffuse", textureSamples.GetTexture(mats[i].name, textureSamples.diffuse));
                mats[i].SetTexture("_Normal", textureSamples.GetTexture(mats[i].name, textureSamples.normal));
                mats[i].SetTexture("_RefractMap", textureSamples.GetTexture(mats[i].name, textureSamples.refractMap));
            }
        }
    }
}
