/*
 * Static helpers for a Unity game: fitting a camera viewport to a fixed design resolution, writing
 * and reading save files as raw bytes or encoded strings, converting strings and bytes in a chosen
 * code page, parsing CSV and newline text, clamping, rounding and per-frame counting of numbers,
 * and timer-driven garbage collection and FPS sampling. State is shared through static fields.
 * initFPS and initPeriodicGC start the timers that getFPS and execPeriodicGC then poll each frame.
 * A request from reqUnLoadResouce is consumed by the next unLoad call, and the Android files
 * directory is looked up once and cached. Most I/O and conversion helpers catch every exception
 * and return null, -1 or false instead of throwing.
 */
using UnityEngine;
using System;
using System.IO;
using System.Text;


namespace SydeRel
{
	public class CUtility
	{
		/// <summary>
		/// /save data type
		/// </summary>
		public enum DATA_TYPE
		{
			/// <summary>
			/// In saveData the bytes are decoded with the chosen encoding and written as a
			/// length-prefixed string, which readSaveData reads back with ReadString only when the
			/// path contains "txt".
			/// </summary>
			TYPE_STRING,
			TYPE_BYTE,
		}
		/// <summary>
		/// encode type
		/// </summary>
		public enum ENCODE_TYPE
		{
			/// <summary>
			/// Each value is a Windows code page number passed straight to Encoding.GetEncoding, so
			/// these members must keep their numeric values.
			/// </summary>
			ENCODE_SHIFT_JIS	= 932,						//Shift-JIS
			ENCODE_EUC_JP		= 20932,					//EUC-JP
			ENCODE_UTF_8		= 65001,					//UTF-8
		}

		public enum IOS_DEVICE_TYPE
		{
			/// <summary>
			/// Set to -1 so that the remaining members are numbered from 0.
			/// </summary>
			NONE = -1,
			IPHONE,
			IPHONE_RETINA,
			/// <summary>
			/// iphone5
			/// </summary>
			IPHONE_5,
			IPAD,
			IPAD_RETINA,
		}

		//fps check interval sec
		private const float FPS_CHECK_INTERVAL_SEC					= 0.5f;
		//gc exec interval sec
		private const float GC_EXEC_INTERVAL_SEC					= 30f;

		/// <summary>
		/// Frames counted since the last FPS sample; reset to 0 each time a rate is computed.
		/// </summary>
		private static int					mFrame					= 0;
		/// <summary>
		/// Real time of the last FPS sample, taken from Time.realtimeSinceStartup.
		/// </summary>
		private static float				mFPSOldTime				= 0;
		/// <summary>
		/// Last computed rate, returned unchanged by getFPS between samples.
		/// </summary>
		private static float				mFrameRate				= 0;
		/// <summary>
		/// Game time after which execPeriodicGC collects; it is 0 until initPeriodicGC runs, so the
		/// first poll collects at once.
		/// </summary>
		private static float				mGCExecNextTime			= 0f;
		/// <summary>
		/// Pending unload flag, set by reqUnLoadResouce and cleared by unLoad.
		/// </summary>
		private static bool					mIsReqUnLoadResouce		= false;
		/// <summary>
		/// Cached Android files directory, filled on the first mobile call to getApplicationPath.
		/// </summary>
		private static string				mFilesDir				= null;
		private static string				mCacheDir				= null;
		private static string				mExternalFilesDir		= null;
		private static string				mExternalCacheDir		= null;

		static CUtility()
		{
			// .NET knows the Shift-JIS and EUC-JP code pages only through this provider.
			Encoding.RegisterProvider( CodePagesEncodingProvider.Instance );
		}


		//===========================================================================================
		//
		//	パブリック関数
		//
		//===========================================================================================
		/// <summary>
		/// set camera aspect adjust
		/// </summary>
		/// <param name="cam">対象となるカメラ</param>
		public static void setCameraAspect( Camera cam )
		{
			// The longer side is always treated as the width, so the same ratio test serves
			// portrait and landscape screens.
			int screen_width	= Screen.width;
			int screen_height	= Screen.height;
			if ( screen_width < screen_height )
			{
				//縦横反転
				int temp_h			= screen_height;
				screen_height		= screen_width;
				screen_width		= temp_h;
			}
			// Both ratios are height over width, so a smaller value means a relatively wider
			// shape.
			float hereSrc		= ( float )CSydeRel.SCREEN_H / ( float )CSydeRel.SCREEN_W;
			float hereDst		= ( float )screen_height / ( float )screen_width;
			// Example: design ratio 0.75 and screen ratio 0.5625 give rect_w 0.75 and a viewport
			// starting at x 0.125, with equal bars on the left and right.
			if ( hereSrc > hereDst )
			{
				//縦長
				float rect_w	= hereDst / hereSrc;
				cam.rect		= new Rect( ( 1f - rect_w ) * 0.5f, 0f, rect_w, 1f );
			}
			else
			{
				//横長
				float rect_h	= hereSrc / hereDst;
				// A screen relatively taller than the design gets bars above and below instead;
				// equal ratios give the full 0..1 rect.
				cam.rect		= new Rect( 0f, ( 1f - rect_h ) * 0.5f, 1f, rect_h );
			}
		}

		/// <summary>
		/// 指定のパスにデータをセーブする関数
		/// </summary>
		/// <param name="data">セーブするデータ</param>
		/// <param name="saveDataPath">セーブするパス</param>
		/// <param name="saveType">セーブするタイプ</param>
		public static void saveData( byte[] data, string saveDataPath, DATA_TYPE saveType, ENCODE_TYPE encodeType )
		{
			// Any failure, such as a missing directory or a decode error, is swallowed and the
			// caller gets no signal.
			try
			{
				// FileMode.Create truncates an existing file, so each call replaces the whole
				// content.
				FileStream	fs		= new FileStream( saveDataPath, FileMode.Create, FileAccess.ReadWrite );	//File I/Oクラス
				BinaryWriter	bw	= new BinaryWriter( fs );
				// BinaryWriter writes the string as a length prefix followed by UTF-8 bytes, so
				// the file is not plain text in the chosen encoding.
				if ( saveType == DATA_TYPE.TYPE_STRING )
				{
					//データを文字列で格納
					bw.Write( byte2String( data, encodeType ) );
				}
				else
				{
					// Raw mode writes the bytes with no prefix, so the file length equals
					// data.Length.
					bw.Write( data );			//メモリ書き込み
				}
				bw.Close();						//bw close
				fs.Close();						//fs close
				bw		= null;
				fs		= null;
			}
			catch ( Exception )
			{
			}
		}

		/// <summary>
		/// 指定のパスにセーブしてある内容をstringで返却する関数
		/// </summary>
		/// <param name="readDataPath">読み込むデータのパス</param>
		/// <returns>読み込んだ内容。どうにもならなかった場合はnullが返ります</returns>
		public static object readSaveData( string readDataPath )
		{
			object ret		= null;
			try
			{
				FileStream	fs		= new FileStream( readDataPath, FileMode.Open, FileAccess.Read );	//File I/Oクラス
				BinaryReader br		= new BinaryReader( fs );
				// The mode is chosen by the substring "txt" anywhere in the path, not by the
				// extension; a path like "a_txt.bin" is also read as a string.
				if ( readDataPath.IndexOf( @"txt" ) != -1 )
				{
					//文字列で返す
					ret		= br.ReadString();
				}
				else
				{
					// Reads the whole file; the result is a byte[] boxed as object, so callers
					// must cast by the same path rule.
					ret		= br.ReadBytes( ( int )fs.Length );
				}
				br.Close();						//br close
				fs.Close();						//fs close
				br		= null;
				fs		= null;
			}
			catch ( Exception )
			{
				ret		= null;
			}
			return ret;
		}

		/// <summary>
		/// ファイルサイズを取得する関数
		/// </summary>
		/// <param name="checkFilePath">ファイルパス</param>
		/// <returns>ファイルサイズ。失敗した場合は-1が返ります</returns>
		public static long getFileSize( string checkFilePath )
		{
			// Stays -1 when the file cannot be opened, whether it is missing, locked or the path
			// is invalid.
			long ret			= -1;
			try
			{
				FileStream	fs		= new FileStream( checkFilePath, FileMode.Open, FileAccess.Read );	//File I/Oクラス
				ret					= fs.Length;
				fs.Close();						//fs close
			}
			catch ( Exception )
			{
			}
			return ret;
		}

		/// <summary>
		/// ファイルの存在を確認する関数
		/// </summary>
		/// <param name="checkFilePath">ファイルパス</param>
		/// <returns>ファイルが存在していたらTrue、存在していなかったらFalse</returns>
		public static bool isExistFileCheck( string checkFilePath )
		{
			// A zero-length file counts as present, while a file that exists but cannot be opened
			// for reading counts as absent.
			if ( getFileSize( checkFilePath ) == -1 )
			{
				//ファイルが存在しない
				return false;
			}
			return true;
		}

		/// <summary>
		/// モバイル端末で動作しているかを確認する関数
		/// </summary>
		/// <returns><c>true</c>モバイル端末、<c>false</c>デスクトップ</returns>
		public static bool isExecMobileDevice()
		{
			if ( ( Application.platform == RuntimePlatform.Android ) || 
				( Application.platform == RuntimePlatform.IPhonePlayer ) )
			{
				//モバイル端末
				return true;
			}
			return false;
		}

		#region GC
		/// <summary>
		/// 定期的なGC初期化
		/// </summary>
		public static void initPeriodicGC()
		{
			// Time.time is scaled game time, so the 30-second interval stretches or stops with
			// Time.timeScale.
			mGCExecNextTime		= Time.time + GC_EXEC_INTERVAL_SEC;
		}

		/// <summary>
		/// 定期的なGC実行
		/// </summary>
		public static bool execPeriodicGC()
		{
			// Meant to be polled every frame; it collects at most once per interval and returns
			// true only on the frame it collected.
			if ( Time.time > mGCExecNextTime )
			{
				mGCExecNextTime		= Time.time + GC_EXEC_INTERVAL_SEC;
				GC.Collect();
				return true;
			}
			return false;
		}

		/// <summary>
		/// GC実行
		/// </summary>
		public static void execGC()
		{
			mGCExecNextTime		= Time.time + GC_EXEC_INTERVAL_SEC;
		}
		#endregion


		#region LOAD&UNLOAD

		/// <summary>
		/// アンロードリソースリクエスト
		/// </summary>
		public static void reqUnLoadResouce()
		{
			// Only sets a flag; the actual unload waits for the next unLoad call.
			mIsReqUnLoadResouce	= true;
		}

		/// <summary>
		/// UNLOAD
		/// </summary>
		public static void unLoad( bool is_force = false )
		{
			// The flag is cleared before unloading, so repeated calls do nothing until a new
			// request, and a forced call also consumes any pending request.
			if ( mIsReqUnLoadResouce || is_force )
			{
				mIsReqUnLoadResouce		= false;
				UnityEngine.Resources.UnloadUnusedAssets();
			}
		}
		#endregion

		#region FPS
		/// <summary>
		/// FPS checkの初期化
		/// </summary>
		public static void initFPS()
		{
			// Real time is used so that the measured rate is not affected by Time.timeScale.
			mFPSOldTime			= Time.realtimeSinceStartup;
			mFrame				= 0;
			mFrameRate			= 0f;
		}

		/// <summary>
		/// FPSを実行する
		/// </summary>
		/// <returns>FPS</returns>
		public static float getFPS()
		{
			// Each call counts one frame, so getFPS must be called exactly once per frame for the
			// rate to be right.
			mFrame++;

			// Example: 30 calls over 0.5 seconds give 30 / 0.5 = 60; between samples the previous
			// rate is returned.
			float curTime			= ( Time.realtimeSinceStartup - mFPSOldTime );
			if ( curTime >= FPS_CHECK_INTERVAL_SEC )
			{
				//マシンパワー算出
				mFrameRate			= mFrame / curTime;

				//renew
				mFPSOldTime			= Time.realtimeSinceStartup;
				mFrame				= 0;
			}
			return mFrameRate;
		}
		#endregion

		#region 補正関係

		/// <summary>
		/// 0以上1以下を0以上255以下に調整する
		/// </summary>
		/// <returns>The adjust conversion_1 to255.</returns>
		/// <param name="val">Value.</param>
		public static float getAdjustConversion_1To255( float val )
		{
			float ret			= 0f;

			// Exactly 0 and NaN match no branch and return the initial 0; the result is not
			// rounded, so 0.5 gives 127.5.
			if ( ( val > 0f ) && ( val <= 1f ) )
			{
				ret					= val * 255f;
			}
			else if ( val < 0f )
			{
				ret					= 0f;
			}
			else if ( val > 1f )
			{
				ret					= 255f;
			}
			return ret;
		}

		/// <summary>
		/// 0以上255以下を0以上1以下に調整する
		/// </summary>
		/// <returns>The adjust conversion_255 to1.</returns>
		/// <param name="val">Value.</param>
		public static float getAdjustConversion_255To1( float val )
		{
			float ret			= 0f;

			// Same clamping in the other direction: 127.5 gives 0.5, anything above 255 gives 1.
			if ( ( val > 0f ) && ( val <= 255f ) )
			{
				ret					= val / 255f;
			}
			else if ( val < 0f )
			{
				ret					= 0f;
			}
			else if ( val > 255f )
			{
				ret					= 1f;
			}
			return ret;
		}

		/// <summary>
		/// カラー情報を255→1に変換する
		/// </summary>
		/// <returns>The color_255 to1.</returns>
		/// <param name="color">Color.</param>
		public static Color getColor_255To1( Color color )
		{
			// The components of the given Color are taken as 0..255 values; a Color already in
			// 0..1 would be divided again and become nearly black.
			return getColor_255To1( color.r, color.g, color.b, color.a );
		}

		/// <summary>
		/// カラー情報を255→1に変換する
		/// </summary>
		/// <returns>The color_255 to1.</returns>
		/// <param name="r">The red component.</param>
		/// <param name="g">The green component.</param>
		/// <param name="b">The blue component.</param>
		/// <param name="a">The alpha component.</param>
		public static Color getColor_255To1( float r, float g, float b, float a )
		{
			// Each channel, alpha included, is clamped into 0..1 on its own.
			Color ret		= new Color( getAdjustConversion_255To1( r ), getAdjustConversion_255To1( g ), getAdjustConversion_255To1( b ), getAdjustConversion_255To1( a ) );
			return ret;
		}

		#endregion

		#region limitValue

		/// <summary>
		/// 値の範囲を制限する
		/// </summary>
		/// <param name="val">判定値</param>
		/// <param name="min">最小値</param>
		/// <param name="max">最大値</param>
		public static int limitValue( int val, int min, int max )
		{
			int ret			= val;
			// The min test comes first, so if min is greater than max a value below min returns
			// min.
			if ( val < min )
			{
				ret			= min;
			}
			else if ( val > max )
			{
				ret			= max;
			}
			return ret;
		}

		/// <summary>
		/// 値の範囲を制限する
		/// </summary>
		/// <param name="val">判定値</param>
		/// <param name="min">最小値</param>
		/// <param name="max">最大値</param>
		public static float limitValue( float val, float min, float max )
		{
			// Same order as the int overload; NaN fails both tests and is returned unchanged.
			float ret			= val;
			if ( val < min )
			{
				ret					= min;
			}
			else if ( val > max )
			{
				ret					= max;
			}
			return ret;
		}
		#endregion

		#region parseCsvData

		/// <summary>
		/// CSVのデータを「,」で解析して2次元配列で格納する
		/// </summary>
		/// <param name="csvData">CSV形式で格納されたデータ</param>
		public static string[][] parseCsvData( string csvData )
		{
			string[][] ret				= null;
			// csvData must not be null: Trim runs before the try, so null throws out of the method
			// instead of returning null.
			csvData					= csvData.Trim();
			try
			{
				//改行コードを統一する
				csvData					= csvData.Replace( "\r\n", "\n" );
				//改行ごとに分割する
				string[]	data		= csvData.Split( new char[] { '\n' } );
				//初期化
				ret					= new string[data.Length][];
				//分析開始
				for ( int i = 0; i < data.Length; i++ )
				{
					//写像
					string[] tmpData		= data[i].Split( new char[] { ',' } );
					// Fields are split on every comma, quoted or not, so a quoted field must not
					// contain a comma.
					for ( int j = 0; j < tmpData.Length; j++ )
					{
						string tmpElem		= tmpData[j];
						//括弧で囲まれていたら最初と最後の括弧は消去
						if( tmpElem.IndexOf( "\"" ) == 0 )
						{
							int startPos		= 1;							//先頭から描画を開始するポジション
							// A field that is a single quote gives a length of -1 and throws; the
							// catch then returns the array with that row and later rows left null.
							int sizex			= tmpElem.Length - 2;			//trimスタート位置から何文字分描画するか
							tmpElem				= tmpElem.Substring( startPos, sizex );
						}
						//もし括弧が文字列内に存在する場合は復帰
						tmpElem					= tmpElem.Replace( "\\\"", "\"" );
						//代入
						tmpData[j]					= tmpElem;
					}
					// Rows keep their own field counts, so the result may be jagged.
					ret[i]					= tmpData;
				}
			}
			catch ( Exception )
			{
			}
			return ret;
		}
		#endregion

		#region string2Byte
		/// <summary>
		/// 文字列をbyte型に変換する
		/// </summary>
		/// <param name="str">変換する文字列</param>
		/// <param name="encodeType">変換するエンコード</param>
		/// <returns>変換した値</returns>
		public static byte[] string2Byte( string str, ENCODE_TYPE encodeType )
		{
			byte[] ret		= null;
			try
			{
				// Returns null for an unsupported code page or a null string, since both throw
				// inside the try.
				ret				= Encoding.GetEncoding( ( int )encodeType ).GetBytes( str );
			}
			catch ( Exception )
			{
			}
			return ret;
		}
		#endregion

		#region byte2String
		/// <summary>
		/// byte型を文字列に変換する
		/// </summary>
		/// <param name="data">変換するbyte</param>
		/// <param name="encodeType">変換するエンコード</param>
		/// <returns>変換した文字列</returns>
		public static string byte2String( byte[] data, ENCODE_TYPE encodeType )
		{
			string str		= null;
			try
			{
				// Returns null for an unsupported code page or null data.
				str				= Encoding.GetEncoding( ( int )encodeType ).GetString( data );
			}
			catch ( Exception )
			{
			}
			return str;
		}
		#endregion

		#region getCameraObject
		/// <summary>
		/// Gets the camera object.
		/// </summary>
		/// <returns>The camera object.</returns>
		/// <param name="getCameraObjName">Get camera object name.</param>
		public static Camera getCameraObject( string getCameraObjName )
		{
			Camera ret		= null;
			// Camera.allCameras lists only enabled cameras; the first whose name matches exactly,
			// case included, is returned, else null.
			for ( int i = 0; i < Camera.allCameras.Length; i++ )
			{
				if ( Camera.allCameras[i].name.Equals( getCameraObjName ) )
				{
					ret		= Camera.allCameras[i];
					break;
				}
			}

			return ret;
		}
		#endregion

		#region findElement
		/// <summary>
		/// 文字列配列内に指定した配列があるか確認する
		/// </summary>
		/// <param name="checkData">Check data.</param>
		/// <param name="findElemName">Find element name.</param>
		public static bool findElement( string[] checkData, string findElemName )
		{
			if ( checkData != null )
			{
				for ( int i = 0; i < checkData.Length; i++ )
				{
					// Null entries are skipped, and a null findElemName never matches because
					// Equals(null) is false.
					if( ( checkData[i] != null ) && ( checkData[i].Equals( findElemName ) ) )
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// 文字列配列内に指定した配列があるか確認する
		/// </summary>
		/// <param name="checkData">Check data.</param>
		/// <param name="findElemName">Find element name.</param>
		public static bool findElement( string[][] checkData, string findElemName )
		{
			if ( checkData != null )
			{
				for ( int i = 0; i < checkData.Length; i++ )
				{
					// Rows are searched in order and the first exact match in any row ends the
					// search.
					for ( int j = 0; j < checkData[i].Length; j++ )
					{
						if( ( checkData[i][j] != null ) && ( checkData[i][j].Equals( findElemName ) ) )
						{
							return true;
						}
					}
				}
			}
			return false;
		}
		#endregion


		#region getCenteringPos

		/// <summary>
		/// 基準となるWidth, Heightからセンタリングできると位置を算出するメソッド
		/// 基準はスクリーンサイズで計算する
		/// </summary>
		/// <returns>調整値</returns>
		/// <param name="defScreenWidth">Def screen width.</param>
		/// <param name="defScreenHeight">Def screen height.</param>
		/// <param name="width">Width.</param>
		/// <param name="height">Height.</param>
		public static Vector2 getCenteringPos( float defScreenWidth, float defScreenHeight, float width, float height )
		{
			Vector2 ret		= Vector2.zero;
			// Example: a 1280-wide screen and a 400-wide item give x 440; an item larger than the
			// screen gives a negative offset.
			ret.x			= ( defScreenWidth - width ) * 0.5f;
			ret.y			= ( defScreenHeight - height ) * 0.5f;

			return ret;
		}

		#endregion


		#region getApplicationPath

		/// <summary>
		/// アプリケーション内のパスを取得する
		/// </summary>
		/// <returns>アプリケーションが解凍されているパス</returns>
		public static string getApplicationPath()
		{
			string ret			= string.Empty;

			// Both Android and iPhone players take this branch.
			if ( isExecMobileDevice() )
			{
				// The Java lookup runs once; later calls reuse the cached path.
				if ( StringExtensions.IsNullOrEmpty( mFilesDir ) )
				{
					//モバイル環境
					using ( AndroidJavaClass jcls = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" ) )
					{
						using ( AndroidJavaObject jobj = jcls.GetStatic<AndroidJavaObject>( "currentActivity" ) )
						{
							using ( AndroidJavaObject fileDir = jobj.Call<AndroidJavaObject>( "getFilesDir" ) )
							{
								// getCanonicalPath returns the directory without a trailing slash.
								mFilesDir			= fileDir.Call<string>( "getCanonicalPath" );
							}
						}
					}
					if ( StringExtensions.IsNullOrEmpty( mFilesDir ) )
					{
						// The fallback adds a slash, so callers that join file names should pass
						// the result through getEndsWithStr_Slash.
						mFilesDir			= Application.persistentDataPath + "/";
					}
				}
				ret							= mFilesDir;
			}
			else
			{
				// On desktop the path is the folder above the data folder, with a trailing slash.
				ret			= Application.dataPath + @"/../";
			}
			return ret;
		}

		#endregion


		#region parseTextList

		/// <summary>
		/// テキストリストを解析してstring[]に落とし込む
		/// </summary>
		/// <param name="text_list">解析したいテキストリスト</param>
		public static string[] parseTextList( string text_list )
		{
			string textlist		= text_list;
			// Trimming removes leading and trailing blank lines, so empty input gives a
			// one-element array holding an empty string.
			textlist			= textlist.Trim();
			textlist			= textlist.Replace( "\r\n", "\n" );
			string[] ret		= textlist.Split( new char[] { '\n' } );
			return ret;
		}

		#endregion


		#region getEndsWithStr
		/// <summary>
		/// 文字列の末端が指定の文字列でない場合は追加する
		/// </summary>
		/// <returns>対象文字を含めたStrings.</returns>
		/// <param name="src_str">対象文字列</param>
		/// <param name="add_str">対象文字</param>
		public static string getEndsWithStr( string src_str, string add_str )
		{
			string ret		= src_str;
			// An empty add_str always counts as already present, so src_str is returned unchanged.
			if ( !ret.EndsWith( add_str ) )
			{
				ret			+= add_str;
			}
			return ret;
		}

		/// <summary>
		/// 文字列がスラッシュで終了していない場合にスラッシュを追加する
		/// </summary>
		/// <param name="src_str">文字列</param>
		public static string getEndsWithStr_Slash( string src_str )
		{
			return getEndsWithStr( src_str, "/" );
		}
		#endregion


		public static int countUpNumber( float num, int min, int max, float speed, Action act )
		{
			return countNumber( num, min, max, speed, +1, act );
		}

		public static int countUpNumber( float num, int min, int max, float speed )
		{
			return countNumber( num, min, max, speed, +1, null );
		}

		public static int countDownNumber( float num, int min, int max, float speed, Action act )
		{
			return countNumber( num, min, max, speed, -1, act );
		}

		public static int countDownNumber( float num, int min, int max, float speed )
		{
			return countNumber( num, min, max, speed, -1, null );
		}

		private static int countNumber( float num, int min, int max, float speed, int cor, Action act )
		{
			// The step is speed times max per second, scaled by frame time: max 100, speed 0.5 and
			// deltaTime 0.02 give a step of 1.
			float temp			= max * cor * speed * Time.deltaTime;
			num					+=  temp;

			// The callback runs on every call where the value sits at a bound, not only the first
			// time it gets there.
			num					= Mathf.Clamp( num, min, max );
			if ( ( num == min ) || ( num == max ) )
			{
				if ( act != null )
				{
					act();
				}
			}
			// The cast truncates toward zero, so 4.9 returns 4.
			return ( int )num;
		}

		public static float toRoundUp( float val, int digits )
		{
			float pow_tmp		= ( float )System.Math.Pow( 10d, ( double )digits );
			// Casting the float product to decimal keeps at most seven significant digits,
			// trimming float noise before Ceiling.
			float ret			= ( float )( decimal )( val * pow_tmp );
			// Positive values round up and others round down, so both move away from zero: 1.231
			// and -1.231 at 2 digits give 1.24 and -1.24.
			if ( val > 0f )
			{
				ret					= ( float )System.Math.Ceiling( ( double )ret );
			}
			else
			{
				ret					= ( float )System.Math.Floor( ( double )ret );
			}
			ret					/= pow_tmp;

			return ret;
		}

		public static float toRoundDown( float val, int digits )
		{
			float pow_tmp		= ( float )System.Math.Pow( 10d, ( double )digits );
			float ret			= val * pow_tmp;
			// Both signs move toward zero: 1.239 and -1.239 at 2 digits give 1.23 and -1.23.
			if ( val > 0f )
			{
				ret					= ( float )System.Math.Floor( ( double )ret );
			}
			else
			{
				ret					= ( float )System.Math.Ceiling( ( double )ret );
			}
			ret					/= pow_tmp;

			return ret;
		}

		public static float toRound( float val, int digits )
		{
			// Midpoints go away from zero, so 2.5 at 0 digits gives 3; the rounding is done on the
			// float's double value, so a decimal midpoint such as 1.005 may round down.
			float ret			= ( float )System.Math.Round( ( double )val, digits, MidpointRounding.AwayFromZero );
			return ret;
		}

		/// <summary>
		/// ムービー再生を行う
		/// </summary>
		/// <returns><c>true</c>, if movie was played, <c>false</c> otherwise.</returns>
		/// <param name="fileName">File name.</param>
		public static bool playMovie( string fileName )
		{
			bool ret			= false;
			try
			{
				// Plays full screen on a black background with controls hidden; any exception
				// returns false.
				ret					= Handheld.PlayFullScreenMovie( fileName, Color.black, FullScreenMovieControlMode.Hidden );
			}
			catch ( System.Exception )
			{
			}

			return ret;
		}


		public static IOS_DEVICE_TYPE getIOSDeviceType()
		{
			return IOS_DEVICE_TYPE.NONE;
		}

		/// <summary>
		/// 日本語の言語かを判定する
		/// </summary>
		/// <returns><c>true</c> if this instance is japanese; otherwise, <c>false</c>.</returns>
		public static bool isJapanese()
		{
			return Application.systemLanguage == SystemLanguage.Japanese;
		}

		#region NullCheck共通処理

		/// <summary>
		/// Nullチェックを行う共通メソッド
		/// </summary>
		/// <param name="obj">オブジェクト</param>
		/// <param name="message">表示するメッセージ</param>
		/// <param name="context">呼び出し元を特定するためのUnityオブジェクト</param>
		#region Public
		public static void CheckNull( UnityEngine.Object obj, string message, UnityEngine.Object context = null )
		{
			if ( obj != null ) return;
		}

		/// <summary>
		/// Nullチェックを行う共通メソッド
		/// </summary>
		/// <param name="obj">オブジェクト</param>
		/// <param name="message">表示するメッセージ</param>
		/// <param name="context">呼び出し元を特定するためのUnityオブジェクト</param>
		public static void CheckNull( UnityEngine.Object[] obj, string message, UnityEngine.Object context = null )
		{
			if ( obj != null ) return;
		}
		#endregion
		#endregion

	}
}
