/*
 * Wraps Unity's TouchScreenKeyboard so a caller opens the on-screen keyboard with SetKeyboard and
 * reads the typed string with GetText. Update polls the open keyboard each frame and fires the
 * optional callback once, only when the user finishes input.
 */
using UnityEngine;

namespace SydeRel
{

public class CSoftwareKeyboard : MonoBehaviour
{
    /// <summary>
    /// Cast by integer value to TouchScreenKeyboardType in SetKeyboard, so the members must stay in
    /// the same order as Unity's enum.
    /// </summary>
    public enum KEYBOARD_TYPE
    {
        DEFAULT,
        ASCII,
        NUMBER_PUNCTUATION,
        URL,
        NUMBER,
        PHONE,
        NAMEPHONE,
        EMAIL
    }

    private TouchScreenKeyboard mCmntKeyboard   = null;
    private System.Action       mInputAct       = null;
    private bool                mIsOpenKeyboard = false;

    //-------------------------------------------------

    void Awake()
    {
        mCmntKeyboard       = null;
        mInputAct           = null;
        mIsOpenKeyboard     = false;
    }

	// Update is called once per frame
	void Update ()
    {
        if( mIsOpenKeyboard == true && mCmntKeyboard != null )
        {
            if( mCmntKeyboard.done == true )
            {
                if( mInputAct != null )
                {
                    mInputAct();
                }
                mIsOpenKeyboard = false;
            }
            else if( mCmntKeyboard.wasCanceled == true )
            {
                mCmntKeyboard.active = false;
            }
        }
    }

    void Destroy()
    {
        mCmntKeyboard   = null;
        mInputAct       = null;
        mIsOpenKeyboard = false;
        
    }


    //-------------------------------------------------

    public void SetKeyboard( string text, KEYBOARD_TYPE type, System.Action inputAct = null, bool autocorrection = true, bool multiline = false, bool secure = false, bool alert = false, string textPlaceholder = "" )
    {
        mInputAct = inputAct;
        mIsOpenKeyboard = true;
        mCmntKeyboard = TouchScreenKeyboard.Open(text, (TouchScreenKeyboardType)type, autocorrection, multiline, secure, alert, textPlaceholder);
    }

    /// <summary>
    /// Requires a prior SetKeyboard call; before it the keyboard is null and reading its text
    /// throws.
    /// </summary>
    public string GetText()
    {
        return mCmntKeyboard.text;
    }
}

}
