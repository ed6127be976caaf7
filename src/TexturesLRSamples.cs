/*
 * Holds named groups of textures assigned in the Inspector and looks one up by a substring of its
 * name within a chosen group.
 */
using System.Collections.Generic;
using UnityEngine;

public class TexturesLRSamples : MonoBehaviour
{
    public List<Texture> albedo;
    public List<Texture> normal;
    public List<Texture> metallic;
    public List<Texture> heightMap;
    public List<Texture> occlusion;
    public List<Texture> detailAlbedo;
    public List<Texture> diffuse;
    public List<Texture> refractMap;
    public List<Texture> specularMap;
    public List<Texture> maskBodyFull;
    public List<Texture> maskBodyBroked;
    public List<Texture> bloodMaskLimbs;
    public List<Texture> bloodMaskBody;
    public List<Texture> bloodNoise;
    public List<Texture> secondColorMask;
    public List<Texture> zero;
    public List<Texture> noiseGlow;

    public Texture GetTexture( string matName , List<Texture> textureGroup )
    {
        Texture currentMat = null;
        // Scans the whole list without stopping, so the last matching entry wins: with matName
        // "Wood" and entries "Wood_A", "Wood_B", it returns "Wood_B".
        for( int i = 0; i < textureGroup.Count; i++ )
        {
            if( textureGroup[ i ].name.Contains( matName ) )
            {
                currentMat = textureGroup[ i ];
            }
        }
        // An empty list or no match returns null.
        if( currentMat == null )
        {
            return null;
        }
        return currentMat;
    }
}
