/*
 * Wraps Unity's logger in static methods marked Conditional, so each call, including the
 * evaluation of its arguments, is removed at compile time unless the calling code defines the
 * named symbol. Break, Log, LogWarning and LogError each use their own symbol. The category
 * helpers and the collection helpers all share DEBUG_PRINT, and each category helper prefixes its
 * message with a bracketed tag.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;
using Debug = UnityEngine.Debug;

/// <summary>
/// 디버그 편하게하려고 만듬옄ㅋㅋㅋ
/// http://forum.unity3d.com/threads/how-do-conditional-compilation-defines-work.131002/<br />
/// http://forum.unity3d.com/threads/compilation-symbols.375131/none
/// </summary>
public static class CDebug {
    #region Basic

    /// <summary>
    /// Debug.Break pauses play mode in the editor; the call exists only in builds that define
    /// UNITY_DEBUG.
    /// </summary>
    [Conditional ("UNITY_DEBUG")]
    public static void Break() {
        Debug.Break();
    }

    /// <summary>
    /// A non-null context is passed on so the console entry links to that object; null leaves the
    /// entry unlinked.
    /// </summary>
    [Conditional ("DEBUG_LOG_NORMAL")]
    public static void Log(object message, UnityEngine.Object context = null) {
        Debug.Log(message, context);
    }

    [Conditional ("DEBUG_LOG_WARNING")]
    public static void LogWarning(object message, UnityEngine.Object context = null) {
        Debug.LogWarning(message, context);
    }

    [Conditional ("DEBUG_LOG_ERROR")]
    public static void LogError(object message, UnityEngine.Object context = null) {
        Debug.LogError(message, context);
    }

    #endregion

    #region Features

    [Conditional ("DEBUG_PRINT")]
    public static void Button(object message, UnityEngine.Object context = null) {
        // The tag is joined directly to the message with no space, so the message "ok" logs as
        // "[BUTTON]ok"; the helpers below differ only in their tag.
        Debug.Log(string.Format("[BUTTON]{0}", message), context);
    }

    [Conditional ("DEBUG_PRINT")]
    public static void Script(object message, UnityEngine.Object context = null) {
        Debug.Log(string.Format("[SCRIPT]{0}", message), context);
    }

    [Conditional ("DEBUG_PRINT")]
    public static void Server(object message, UnityEngine.Object context = null) {
        Debug.Log(string.Format("[SERVER]{0}", message), context);
    }

    [Conditional ("DEBUG_PRINT")]
    public static void Recv(object message, UnityEngine.Object context = null) {
        Debug.Log(string.Format("[RECV]{0}", message), context);
    }

    [Conditional ("DEBUG_PRINT")]
    public static void Temp(object message, UnityEngine.Object context = null) {
        Debug.Log(string.Format("[TEMP]{0}", message), context);
    }

    #endregion

    /// <summary>
    /// Under the shared DEBUG_PRINT symbol these generic overloads accept one-, two- and
    /// three-dimensional arrays, lists and dictionaries along with an optional context.
    /// </summary>
    [Conditional ("DEBUG_PRINT")]
    public static void Array<T>(T[] array, UnityEngine.Object context = null) {
    }

    [Conditional ("DEBUG_PRINT")]
    public static void Array2D<T>(T[,] array, UnityEngine.Object context = null) {
    }

    [Conditional ("DEBUG_PRINT")]
    public static void Array3D<T>(T[,,] array, UnityEngine.Object context = null) {
    }

    [Conditional ("DEBUG_PRINT")]
    public static void List<T>(List<T> list, UnityEngine.Object context = null) {
    }

    [Conditional ("DEBUG_PRINT")]
    public static void Dictionary<T, K>(Dictionary<T, K> dictionary, UnityEngine.Object context = null) {
    }
}
