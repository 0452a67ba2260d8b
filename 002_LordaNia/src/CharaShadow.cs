using UnityEngine;

/// <summary>
/// 抽象を影生成の処理スクリプト
/// </summary>
public class CharaShadow : MonoBehaviour 
{
	/// <summary>
	/// 定数のy軸の値　0.01に.
	/// </summary>
	const float mConstPositionY = 0.01f;

	/// <summary>
	/// マテリアルをコピーしているかどうか.
	/// </summary>
	bool mIsCopyMaterial = false;

	/// <summary>
	/// 追従するボーン.
	/// </summary>
	UnityEngine.Transform mBiped;

	public UnityEngine.Transform Biped
	{
		set{mBiped = value;}
		get{return mBiped;}
	}
	
	/// <summary>
	/// このインスタンスが破棄されたら呼びだされるメソッド
	/// </summary>
	private void OnDestroy()
	{
		// The shadow material is destroyed only after Color ran, since accessing .material made a
		// per-instance copy.
		if( !mIsCopyMaterial ) return;
		Material mat = this.transform.GetChild(0).renderer.sharedMaterial;
		if(  mat != null )
		{
			GameObject.DestroyImmediate(mat);
		}
	}
	
	/// <summary>
	/// 更新時
	/// </summary>
	private void Update()
	{
		// The shadow tracks the body bone horizontally but stays fixed at y 0.01 just above the
		// ground.
		Vector3 pos = mBiped.position;
		pos.y = mConstPositionY;		// 0.01

		this.transform.position = pos;
	}
	
	/// <summary>
	/// Scalingメソッド.
	/// </summary>
	public void Scaling( float scale )
	{
		// Scales only X and Z; Y stays 1 to keep the flat shadow's thickness.
		transform.localScale = new Vector3( scale, 1, scale );
	}
	
	/// <summary>
	/// オーバーロードScalingメソッド.
	/// </summary>
	public void Scaling( Vector3 scale )
	{
		transform.localScale = new Vector3(scale.x, scale.y, scale.z );
	}
	
	/// <summary>
	/// 影を使用するかしないかのメソッド。
	/// </summary>
	public void Enable( bool enable )
	{
		// The visible shadow mesh is expected as the first child.
		transform.GetChild(0).GetComponent<MeshRenderer>().enabled = enable;
	}
	
	/// <summary>
	/// 色設定
	/// </summary>
	public void Color( UnityEngine.Color color )
	{
		transform.GetChild(0).renderer.material.color = color;
		mIsCopyMaterial = true;
	}
}
