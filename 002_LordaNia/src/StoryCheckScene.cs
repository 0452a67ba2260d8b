/*
 * Debug log overlay. AddText appends one line per call to a growing string, and OnGUI draws all of
 * it in a full-screen scroll view only while log is true.
 */
using UnityEngine;

public class StoryCheckScene : MonoBehaviour {

	//エディタ上で入力できるようにしておく。
	public int storyID = 0;
	string mTestText;

	public bool log=false;
	
	// Use this for initialization
	void Awake () {
		mTestText = string.Empty;
	}
	
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void AddText(string str)
	{
		mTestText = mTestText + str + "\n";
	}

	/// <summary>
	/// The scroll position is kept between OnGUI calls so the view stays where the user left it.
	/// </summary>
	Vector2 mScrollPos = Vector2.zero;

	//ゲーム内からでもログ表示できる様にしておく。
	void OnGUI()
	{
		
		if(log)
		{
			GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty);

			mScrollPos = GUILayout.BeginScrollView(mScrollPos);
			GUILayout.Label(mTestText);
			GUILayout.EndScrollView();
		}
	}
	
}
