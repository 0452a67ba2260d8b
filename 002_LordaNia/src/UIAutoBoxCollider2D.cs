/*
 * Sizes the required BoxCollider2D to the UIWidget in Awake. SetScaleRate scales that size by a
 * factor, so a 200×100 widget at 0.5 gives 100×50.
 */
using UnityEngine;

//UIWidget用 コライダー調整
[RequireComponent(typeof(BoxCollider2D))]
public class UIAutoBoxCollider2D : MonoBehaviour {
	private UIWidget widget = null;
	private BoxCollider2D coll = null;
	private float scale_rate = 1f;


	void Awake() {
		widget = GetComponent<UIWidget>();
		coll = GetComponent<BoxCollider2D>();
		coll.size = new Vector2( widget.width, widget.height);
		scale_rate = 1f;
	}
	
	public void SetScaleRate(float rate) {
		coll.size = new Vector2( widget.width * rate, widget.height * rate);
		scale_rate = rate;
	}
}
