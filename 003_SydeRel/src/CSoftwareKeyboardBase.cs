/*
 * Draws a full-screen IMGUI text entry with an OK button whenever it is flagged open. Callers open
 * it with setIsOpen(true), poll getIsOpen until the OK press clears the flag, then read the result
 * with getText.
 */
using UnityEngine;

namespace SydeRel
{
// フォーカス外すとスクロールがおかしくなる...やめといたほうがいい
// touchscreenkeyboardをつかったほうがいい。WindowsでIMEを使用できるようになる。
// スマートフォンの方にも対応できる。

public class CSoftwareKeyboardBase : MonoBehaviour
{

    private bool mIsInputOpen = false;
    private string mInputStr = string.Empty;

    //---------------------------------------------------------

    // Use this for initialization
    void Awake()
    {
        mInputStr = string.Empty;
        mIsInputOpen = false;

    }

    // Use this for initialization
    void Start()
    {
        mInputStr = string.Empty;
        mIsInputOpen = false;
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OnGUI()
    {
        if (mIsInputOpen == false)
        {
            return;
        }


        GUI.Box(new Rect(0, 0, Screen.width, Screen.height), "input");
        // The field returns the edited string on each GUI event, so mInputStr keeps its value
        // across closes until setText replaces it.
        mInputStr = GUI.TextField(new Rect(0, 50, Screen.width, Screen.height - 100), mInputStr);

        // Only this button closes the panel from inside; setIsOpen(false) closes it from outside.
        if (GUI.Button(new Rect(0, Screen.height - 50, Screen.width, 50), "OK"))
        {
            mIsInputOpen = false;
        }
    }

    //---------------------------------------------------------

    public void setIsOpen(bool isOpen)
    {
        mIsInputOpen = isOpen;
    }

    public bool getIsOpen()
    {
        return mIsInputOpen;
    }

    public string getText()
    {
        return mInputStr;
    }

    public void setText(string text)
    {
        mInputStr = text;
    }

}

}
