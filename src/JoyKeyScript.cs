/*
 * At start, switches the main texture of a fixed set of materials between joystick and keyboard
 * versions, based on whether any joystick is reported. Each Material field pairs with two Texture
 * fields of the same stem, one ending in Joy and one in Key. Only the materials' mainTexture is
 * changed, so every renderer that uses one of these materials shows the chosen version.
 */
using System;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;
using Boo.Lang;

[System.Serializable]
public class JoyKeyScript : MonoBehaviour
{
    /// <summary>
    /// Materials whose main texture is replaced in Start.
    /// </summary>
    public Material pressstart;
    public Material lbl_OK;
    public Material lbl_skip;
    public Material lbl_selLR;
    public Material lbl_selUD;
    public Material lbl_modify;
    public Material lbl_cancel;
    public Material lbl_col;
    public Material pauseScreen;
    
    /// <summary>
    /// Textures used when at least one joystick is reported.
    /// </summary>
    public Texture pressstartJoy;
    public Texture lbl_OKJoy;
    public Texture lbl_skipJoy;
    public Texture lbl_selLRJoy;
    public Texture lbl_selUDJoy;
    public Texture lbl_modifyJoy;
    public Texture lbl_cancelJoy;
    public Texture lbl_colJoy;
    public Texture pauseScreenJoy;
    
    /// <summary>
    /// Textures used when no joystick is reported.
    /// </summary>
    public Texture pressstartKey;
    public Texture lbl_OKKey;
    public Texture lbl_skipKey;
    public Texture lbl_selLRKey;
    public Texture lbl_selUDKey;
    public Texture lbl_modifyKey;
    public Texture lbl_cancelKey;
    public Texture lbl_colKey;
    public Texture pauseScreenKey;

	public virtual void Start ()
	{
        // joy ends as 1 or 0, so exactly one of the two branches below runs.
        int joy = 0;
        if (Input.GetJoystickNames().Length > 0) {
            joy = 1;
        }
        if (joy == 1) {
            pressstart.mainTexture = pressstartJoy;
            lbl_OK.mainTexture = lbl_OKJoy;
            lbl_skip.mainTexture = lbl_skipJoy;
            lbl_selLR.mainTexture = lbl_selLRJoy;
            lbl_selUD.mainTexture = lbl_selUDJoy;
            lbl_modify.mainTexture = lbl_modifyJoy;
            lbl_cancel.mainTexture = lbl_cancelJoy;
            lbl_col.mainTexture = lbl_colJoy;
            pauseScreen.mainTexture = pauseScreenJoy;
        }
        if (joy == 0) {
            pressstart.mainTexture = pressstartKey;
            lbl_OK.mainTexture = lbl_OKKey;
            lbl_skip.mainTexture = lbl_skipKey;
            lbl_selLR.mainTexture = lbl_selLRKey;
            lbl_selUD.mainTexture = lbl_selUDKey;
            lbl_modify.mainTexture = lbl_modifyKey;
            lbl_cancel.mainTexture = lbl_cancelKey;
            lbl_col.mainTexture = lbl_colKey;
            pauseScreen.mainTexture = pauseScreenKey;
        }
	}
	
	public virtual void Main ()
	{
	}
}
