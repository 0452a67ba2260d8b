/*
 * Turns the object to face the main camera once each time it becomes active, checking in both
 * Start and Update. bActive records that this was done; OnDisable clears it so re-enabling
 * reorients. LookAt aims along the camera's backward axis, then a 90° X rotation tilts it.
 */
using UnityEngine;
public class Billboard : MonoBehaviour
{
		private bool	bActive		= false;
		void Start ()
		{	
				// 最初の描画前にカメラの向きを合わせる.
				if(this.isActiveAndEnabled == true && bActive ==false){
						SetBillboard();
				}

				bActive = this.isActiveAndEnabled;
				
		}
		void Update ()
		{
				// 最初のFrame呼ばれないため.
				if(this.isActiveAndEnabled == true && bActive ==false){
						SetBillboard();
				}

				bActive = this.isActiveAndEnabled;
		}
		
		void OnDisable ()
		{
				bActive = false;
		}

		private void SetBillboard ()
		{
				var camera = Camera.main;
				this.transform.LookAt (transform.position + camera.transform.rotation * Vector3.back,camera.transform.rotation * Vector3.up* 270);
				this.transform.Rotate(90,0,0);
		}
}
