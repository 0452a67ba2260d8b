/*
 * Holds two key-to-text tables read from CSV resources: a general one, and a local one filled when
 * Load is given isLocal. Column 0 of each row is the key and column 1 is the text. GetString
 * checks the general table first, then the local one, and passes any text it finds through
 * CYDELIXUtility.ParseHTMLTag.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SydeRel;

/// <summary>
/// 文字列の辞書を読み込んで保持し、キーから文字列を取得するクラス
/// </summary>
public class StringManager : SingletonTemplate<StringManager>
{
	Dictionary<string, string>	mLocalStringList;
	Dictionary<string, string>	mStringList;
	//---------------------------------------------------------------------------
	public StringManager()
	{
		mLocalStringList = new Dictionary<string, string>();
		mStringList = new Dictionary<string, string>();
	}
	//---------------------------------------------------------------------------
	/// <summary>
	/// ディレクトリパスした辞書リストを読み込む
	/// </summary>
	public void Load(string path,bool isLocal = false)
	{
		// リソースからファイルを探します
		UnityEngine.Object	obj = CYDELIXUtility.getResource(
				path, typeof(UnityEngine.Object ) );
		
		// ファイルが存在しない場合はそのままリターンして何もしません
		if( obj == null ) { return; }
		
		// オブジェクトを文字列に変換します
		string	content = obj.ToString();
		
		// CSVを解析して配列にします
		string[][]	data;
		data = CUtility.parseCsvData(content);
		for(int ii=0;ii<data.Length;ii++)
		{
			if(isLocal == false)
			{
				// The first text loaded for a key wins, and later rows or later Load calls with
				// the same key are skipped rather than overwriting it.
				if(mStringList.ContainsKey(data[ii][0]))
				{
					continue;
				}
				mStringList.Add(data[ii][0],data[ii][1]);		
			}
			else
			{
				if(mLocalStringList.ContainsKey(data[ii][0]))
				{
					continue;
				}
				mLocalStringList.Add(data[ii][0],data[ii][1]);		
			}
		}
	}
	/// <summary>
	/// 文字列取得
	/// </summary>
	//---------------------------------------------------------------------------
	public string GetString(string key)
	{
		//名前入れ最初はKeyで初期化しておく
		string name = key;
		
		//	ここで値を入れます
		if(mStringList.ContainsKey(key))
		{
			// A key present in both tables takes its general text. A key in neither table is
			// returned unchanged and without tag parsing, so a missing entry shows its key.
			name = mStringList[key];
			name = CYDELIXUtility.ParseHTMLTag(name);
		}
		else if(mLocalStringList.ContainsKey(key))
		{
			name = mLocalStringList[key];
			name = CYDELIXUtility.ParseHTMLTag(name);
		}
		return name;
	}
	//---------------------------------------------------------------------------
	public void Clear()
	{
		// Only the general table is emptied, so local strings survive Clear.
		if(mStringList != null)
		{
			mStringList.Clear();
		}
	}
}
