using UnityEngine;

/// <summary>
/// Gem record of type, size and point value; values are stored as given.
/// </summary>
public class LacrymaData {
	
	public LACRYMA_TYPE mType;
	public LACRYMA_SIZE mSize;
	public int mPointNum;
	
	public LacrymaData()
	{
	}
	
	/// <summary>
	/// ラクリマデータの登録
	/// </summary>
	/// <param name="type">Type.</param>
	/// <param name="size">Size.</param>
	/// <param name="pointNum">Point number.</param>
	public void SetLacrymaData(LACRYMA_TYPE type, LACRYMA_SIZE size, int pointNum)
	{
		mType = type;
		mPointNum = pointNum;
		mSize = size;
	}
}
