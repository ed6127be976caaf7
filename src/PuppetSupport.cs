/*
 * Drives a character built from UI sprite limbs. It swaps the atlas the limbs draw from, moves the
 * limb pivots and blood markers, and sets the grey-scale and three-colour mask parameters on the
 * first sprite's material. Shader property names are resolved to integer IDs once in Awake, and
 * every material call reuses them. Grey-scale is reset to zero on Start and again on disable.
 */
using UnityEngine;

public class PuppetSupport : MonoBehaviour
{
    public UISprite[] limbsSprites;
    public Transform[] limbsPvt;
    public Transform[] bloods;

    int s_TurnGrey;

    int s_Color1;
    int s_Color2;
    int s_Color3;
    int s_Tex;

    MaterialPropertyBlock blockTurnGrey;
    MaterialPropertyBlock blockColor3;

    private void Awake()
    {
        s_TurnGrey = Shader.PropertyToID("_TurnGrey");
        s_Color1 = Shader.PropertyToID("_Color1");
        s_Color2 = Shader.PropertyToID("_Color2");
        s_Color3 = Shader.PropertyToID("_Color3");
        s_Tex = Shader.PropertyToID("_ColorMask");
    }

    void Start()
    {

        if (limbsSprites[0].material != null)
        {
            limbsSprites[0].material.SetFloat(s_TurnGrey, 0);
        }
    }

    private void OnDisable()
    {
        if (limbsSprites[0].material != null)
        {
            limbsSprites[0].material.SetFloat(s_TurnGrey, 0);
        }
    }

    public void ChangeChar(UIAtlas charAtlas)
    {

        for (int i = 0; i < limbsSprites.Length; i++)
        {
            // change atlas
            limbsSprites[i].atlas = charAtlas;

            // reactive object change sprite name
            limbsSprites[i].gameObject.SetActive(false);
            limbsSprites[i].gameObject.SetActive(true);
        }
    }

    public void UpdateMask()
    {
        for (int i = 0; i < limbsSprites.Length; i++)
        {

            // reactive object change sprite name
            limbsSprites[i].gameObject.SetActive(false);
            limbsSprites[i].gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Pivot index 0 is left untouched. Indices 1 to 5 take the head, left arm, right arm, left leg
    /// and right leg, so limbsPvt needs at least six entries unless it is empty.
    /// </summary>
    public void SetPosition(Vector3 _headPos, Vector3 _lArm, Vector3 _rArm, Vector3 _lLeg, Vector3 _rLeg)
    {
        if (limbsPvt.Length == 0)
        {
            return;
        }

        limbsPvt[1].localPosition = _headPos;
        limbsPvt[2].localPosition = _lArm;
        limbsPvt[3].localPosition = _rArm;
        limbsPvt[4].localPosition = _lLeg;
        limbsPvt[5].localPosition = _rLeg;

        if (bloods.Length == 0)
        {
            return;
        }

        // Blood markers follow the four limb positions and skip the head, so a non-empty bloods
        // array needs at least four entries.
        bloods[0].localPosition = _lArm;
        bloods[1].localPosition = _rArm;
        bloods[2].localPosition = _lLeg;
        bloods[3].localPosition = _rLeg;


    }

    public void SetSkin(bool _activeGreyScale, Color _skinColor1, Color _skinColor2, Color _skinColor3, Texture2D _colorID)
    {
        // Grey-scale is passed to the shader as a float: 1 when enabled and 0 otherwise.
        float _turnGrey = 0;
        if (_activeGreyScale)
        {
            _turnGrey = 1f;
        }

        // Every skin parameter is written to the first sprite's material only.
        limbsSprites[0].material.SetFloat(s_TurnGrey, _turnGrey);
        limbsSprites[0].material.SetTexture(s_Tex, _colorID);
        limbsSprites[0].material.SetColor(s_Color1, _skinColor1);
        limbsSprites[0].material.SetColor(s_Color2, _skinColor2);
        limbsSprites[0].material.SetColor(s_Color3, _skinColor3);
    }

    public void DisableSkin()
    {
        limbsSprites[0].gameObject.SetActive(false);
    }
}
