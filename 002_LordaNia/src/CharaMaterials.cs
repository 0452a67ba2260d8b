/*
 * Fades a renderer's material colors over time through a ColorChange and copies each step onto the
 * character's shadow. ChangeColor and ChangeAlpha start from the first material's current color,
 * and once a change has run, the renderer holds its own material instances, which OnDestroy
 * destroys.
 */
using UnityEngine;
using System;
using SydeRel;

public class CharaMaterials : MonoBehaviour
{
	private bool mIsCopy;
	private ColorChange mColorChange;
	private CharaShadow mCharaShadow;

	public CharaShadow CharaShadow
	{
		set{mCharaShadow = value;}
		get{return mCharaShadow;}
	}
	
	private void Awake()
	{
		mColorChange = gameObject.AddComponent<ColorChange> ();
	}

	private void OnDestroy(){
		
		if(!mIsCopy) return;

		Material[] materials = this.renderer.sharedMaterials;
		if(materials != null){
			foreach(var mate in materials){
				UnityEngine.Object.DestroyImmediate(mate);
			}
		}
	}

	public void ChangeColor (Color to, float sec)
	{
		// Reading renderer.materials gives the renderer its own material copies, which is why
		// Change sets mIsCopy.
		Color from = renderer.materials [0].color;
		Change (from, to, sec);
	}

	public void ChangeAlpha (float toAlpha, float sec, Action endAct = null)
	{
		Color from = renderer.materials [0].color;
		Color to = from;
		to.a = toAlpha;
		Change (from, to, sec, endAct);
	}

	private void Change (Color from, Color to, float sec, Action endAct = null)
	{
		Color outLineColor;
		// The outline color is read once; at every step it keeps its RGB and takes the current
		// alpha.
		bool hasOutLainColor = renderer.materials[0].HasProperty("_OutlineColor");
		if (hasOutLainColor) {
			outLineColor = renderer.materials[0].GetColor("_OutlineColor");
		} else {
			outLineColor = new Color();
		}
		
		mColorChange.StartColorChage(from, to, sec, ColorChange.CHANGE_STYLE.ONE, 1,
		                          delegate() {
			for (int i = 0; i < this.renderer.materials.Length; i++) {
				Color matColor = mColorChange.GetColor ();
				renderer.materials [i].SetColor ("_Color", matColor);
				if (hasOutLainColor) {
					outLineColor.a = matColor.a;
					renderer.materials [i].SetColor ("_OutlineColor", outLineColor);
				}
				mCharaShadow.Color(matColor);
			}
		}, delegate(){
			endAct.Call();
		}, 0.0f, Easing.TYPE.LINER);

		mIsCopy = true;
	}
}
