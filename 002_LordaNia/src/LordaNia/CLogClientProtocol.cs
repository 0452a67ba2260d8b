/*
 * Sends log-channel requests to a web entry point and parses their replies. Each send method
 * builds form fields act, rpc, seq and a Base64 JSON param, adds the session cookie when one is
 * set, and passes the request to the base send. dispatch splits a reply into '#'-separated
 * "rpc;base64json" packets, decodes each one, runs the recvPrepare hook and hands typed results to
 * the virtual recv_ handlers, which subclasses override. The mock methods do the reverse:
 * mock_dispatch reads a sent form, and mock_send_*_r writes a reply in the packet format that
 * dispatch expects.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using SydeRel;

namespace LordaNia
{
	//==============================
	// PROTOCOL
	//==============================
	public class CLogClientProtocol : CBaseWWWProtocol
	{
		// プロトコルバージョン
		private const string PROTOCOL_VER = "0.1"; // =========== PROTOCOL_VERION ===========
		private const int    PROTOCOL_ID = 1; // ========= PROTOCOL ID ============
		private const string PROTOCOL_NAME = "log";

		public class CJsonSendParamError
		{
			public string error;
		}

		public class RecvParamErrorR
		{
			public int result ;
		}

		/// <summary>
		/// Holds the error reply as an int result code, which starts at 0. setResult and getResult
		/// cast it to and from RESULT_CODE.
		/// </summary>
		public class CJsonRecvParamErrorR
		{
			public int result ;
			public CJsonRecvParamErrorR()
		{
				result = 0 ;
			}

			public void setResult(RESULT_CODE _result)
		{
				result = (int)_result ;
			}
			public RESULT_CODE getResult()
		{
				return (RESULT_CODE)result ;
			}

		}

		public class CJsonSendParamPing
		{
		}

		public class RecvParamPingR
		{
			public int result ;
			public string server_utc ;
		}

		/// <summary>
		/// Adds server_utc to the ping reply. It starts as an empty string until dispatch copies
		/// the parsed value in.
		/// </summary>
		public class CJsonRecvParamPingR
		{
			public int result ;
			public string server_utc;
			public CJsonRecvParamPingR()
		{
				result = 0 ;
				server_utc = string.Empty;
			}

			public void setResult(RESULT_CODE _result)
		{
				result = (int)_result ;
			}
			public RESULT_CODE getResult()
		{
				return (RESULT_CODE)result ;
			}

		}

		/// <summary>
		/// These values are the rpc codes sent and received. Requests use 1 and 21, and each reply
		/// code is its request code plus one.
		/// </summary>
		public enum FUNCTIONS{
			ERROR = 1,
			ERROR_R = 2,
			PING = 21,
			PING_R = 22,
		}

		private string mUrl;
		private int	   mSeq;

		private string mSessionID;

		private static Dictionary<string,int> cmu;

		public CLogClientProtocol()
		{
			mUrl = string.Empty;
			mSeq = 0;
			mSessionID = string.Empty;
		}

		//-------------------------
		//   受信
		//-------------------------
		public override bool dispatch(string data,CWWWNetworkParameter current)
		{
			// The raw reply goes to the first debug hook before any check, even when it is empty.
			onDebugRecv1(data,current);

			// 受信データが無い場合
			if(data.Length == 0)
			{
				onError(ERROR_REASON.NO_DATA);	// エラー通知
				return false;
			}
			// 複数パケットを受信する場合があるので、パケット単位に分割
			string[] packets = data.Split(new char[]{'#'});

			foreach(string packet in packets)
			{
				if(packet.Length == 0)
				{
					continue;
				}
				string[] prog_line = packet.Split(new char[]{';'});
				// A packet must split into exactly two fields on ';'. Any other count reports
				// ILLEGAL_PACKET and moves on to the next packet rather than ending the dispatch.
				if(prog_line.Length != 2)
				{
					onError(ERROR_REASON.ILLEGAL_PACKET);
					continue;
				}
				// RPC
				int rpc = 0;
				try
				{
					// A non-numeric rpc, as in "x;abc", makes int.Parse throw. The catch turns
					// this into ILLEGAL_PACKET and skips the packet.
					rpc = int.Parse(prog_line[0]);
				}
				catch(Exception)
				{
					onError(ERROR_REASON.ILLEGAL_PACKET);
					continue;
				}
				
				// JSON文字列
				string jsonparam = Base64Encoder.Decode(prog_line[1]);
				onDebugRecv2(rpc,jsonparam);

				// 各プロトコルの事前処理
				if(!recvPrepare(rpc,jsonparam))
				{
					return false;
				}
				
				switch((FUNCTIONS)rpc)
				{
					case FUNCTIONS.ERROR_R:
					{
						RecvParamErrorR param = CJSONDataManager.parseJSONData<RecvParamErrorR>(jsonparam);
						CJsonRecvParamErrorR _param = new CJsonRecvParamErrorR();
						// pop_enum passes the value through unchanged, so result holds the integer
						// code from the JSON.
						_param.result = LogDeserializer.pop_enum(param.result);
						if(!recv_error_r(_param))
						{
							return false;
						}
						break;
					}
					case FUNCTIONS.PING_R:
					{
						RecvParamPingR param = CJSONDataManager.parseJSONData<RecvParamPingR>(jsonparam);
						CJsonRecvParamPingR _param = new CJsonRecvParamPingR();
						_param.result = LogDeserializer.pop_enum(param.result);
						// pop_string returns the string as received and does not use its length
						// argument.
						_param.server_utc = LogDeserializer.pop_string(param.server_utc, 256);
						if(!recv_ping_r(_param))
						{
							return false;
						}
						break;
					}
					default:
						// Unknown rpc codes, including the request codes 1 and 21, raise
						// ILLEGAL_DATA. The loop still continues, and dispatch can still return
						// true.
						onError(ERROR_REASON.ILLEGAL_DATA);
						break;
				}
			}
			return true;
		}

		//======================================================//
		// 各処理での各プロトコルへのフック
		//======================================================//
		// 各プロトコルでの受信処理の前処理
		public virtual bool recvPrepare(int rpc , string jsonparam)
		{
			return true;
		}
		// 受信データの１次デバッグ
		public virtual void onDebugRecv1(string data,CWWWNetworkParameter current)
		{
		}
		// 受信データの２次デバッグ
		public virtual void onDebugRecv2(int rpc , string jsonparam)
		{
		}
		// 送信データのデバッグ
		public virtual void onDebugSend(int rpc , string jsonparam)
		{
		}

		//-------------------------
		//　エントリーポイント
		//-------------------------
		public override string getEntryPoint()
		{
			return mUrl;
		}

		public void setEntryPoint(string url)
		{
			mUrl = url;
		}

		//-------------------------
		//　セッションID
		//-------------------------
		public string getSessionID()
		{
			return mSessionID;
		}

		public void setSessionID(string sessid)
		{
			mSessionID = sessid;
		}

		//-------------------------
		//　送信
		// 送信実装用
		//-------------------------
		public bool send_error(string error)
		{
			return send_error_sync(error,true);
		}

		public bool send_error_sync(string error,bool isSync)
		{
			if(isSync)
			{
			}
			CWWWNetworkParameter param = new CWWWNetworkParameter(this);

			// The session ID goes into the Cookie header only when it is not empty. Otherwise the
			// request carries no cookie.
			if(mSessionID != string.Empty)
			{
				param.header["Cookie"] = mSessionID;
			}

			param.rpc = (int)FUNCTIONS.ERROR;
			param.rpc_str = FUNCTIONS.ERROR.ToString();
			// Each formdata entry is later copied into the form as a string field, so int values
			// such as rpc and seq are sent as their ToString text.
			param.formdata.Add("act",(int)1);
			param.formdata.Add("rpc",param.rpc);
			// incrementSeq advances the engine counter once for each request built, and this
			// instance's own mSeq count is raised alongside it.
			param.formdata.Add("seq",getEngine().incrementSeq());
			mSeq++;

			CJsonSendParamError cmu = new CJsonSendParamError();
			// push_string returns the text unchanged and does not use the 4000 argument.
			cmu.error = LogSerializer.push_string(error, 4000);
			string jsondata = CJSONDataManager.toJSONData<CJsonSendParamError>(cmu);
			onDebugSend( (int)FUNCTIONS.ERROR , jsondata);
			param.formdata.Add("param" , Base64Encoder.Encode(jsondata));
			foreach(DictionaryEntry pair in param.formdata)
			{
				param.form.AddField(pair.Key.ToString(), pair.Value.ToString());
			}
			return send(param);
		}

		public virtual bool recv_error_r(CJsonRecvParamErrorR param)
		{
			return true;
		}

		public bool send_ping()
		{
			return send_ping_sync(true);
		}

		public bool send_ping_sync(bool isSync)
		{
			if(isSync)
			{
			}
			CWWWNetworkParameter param = new CWWWNetworkParameter(this);

			if(mSessionID != string.Empty)
			{
				param.header["Cookie"] = mSessionID;
			}

			param.rpc = (int)FUNCTIONS.PING;
			param.rpc_str = FUNCTIONS.PING.ToString();
			param.formdata.Add("act",(int)1);
			param.formdata.Add("rpc",param.rpc);
			param.formdata.Add("seq",getEngine().incrementSeq());
			mSeq++;

			CJsonSendParamPing cmu = new CJsonSendParamPing();
			string jsondata = CJSONDataManager.toJSONData<CJsonSendParamPing>(cmu);
			onDebugSend( (int)FUNCTIONS.PING , jsondata);
			param.formdata.Add("param" , Base64Encoder.Encode(jsondata));
			foreach(DictionaryEntry pair in param.formdata)
			{
				param.form.AddField(pair.Key.ToString(), pair.Value.ToString());
			}
			return send(param);
		}

		public virtual bool recv_ping_r(CJsonRecvParamPingR param)
		{
			return true;
		}

		//-------------------------
		//　モック
		//-------------------------
		public override bool mock_dispatch(string data)
		{
			int mock_rpc = -1;
			string jsonparam = string.Empty;
			// Reads the form as '&'-joined key=value pairs. For example, "act=1&rpc=21&param=..."
			// sets mock_rpc to 21. Keys other than rpc and param are ignored.
			string[] pair = data.Split(new char[]{'&'});
			for(int i = 0 ; i < pair.Length ; i ++)
			{
				string[] kv = pair[i].Split(new char[]{'='});
				switch(kv[0])
				{
					case "act":
						break;
					case "rpc":
						mock_rpc = int.Parse(kv[1]);
						break;
					case "param":
						// Only the lowercase "%3d" is turned back into '=', restoring Base64
						// padding that was escaped in the form. Other escapes are left as they
						// are.
						jsonparam = Base64Encoder.Decode(kv[1].Replace("%3d","="));
						break;
				}
			}
			switch((FUNCTIONS)mock_rpc)
			{
				case FUNCTIONS.ERROR:
				{
					CJsonMockRecvParamError param = CJSONDataManager.parseJSONData<CJsonMockRecvParamError>(jsonparam);
					mock_recv_error(param);
					break;
				}
				case FUNCTIONS.PING:
				{
					CJsonMockRecvParamPing param = CJSONDataManager.parseJSONData<CJsonMockRecvParamPing>(jsonparam);
					mock_recv_ping(param);
					break;
				}
			}
			return true;
		}

		public class CJsonMockRecvParamError
		{
			public string error;
			public CJsonMockRecvParamError()
		{
				error = string.Empty;
			}
		}

		public class CJsonMockSendParamErrorR
		{
			public int result;
			public CJsonMockSendParamErrorR()
		{
				result = 0;
			}
			public void setResult(RESULT_CODE _result)
		{
				result = (int)_result;
			}
			public RESULT_CODE getResult()
		{
				return (RESULT_CODE)result;
			}


		}

		public virtual bool mock_recv_error(CJsonMockRecvParamError param)
		{
			return true;
		}

		public bool mock_send_error_r(CJsonMockSendParamErrorR param)
		{
			string json = CJSONDataManager.toJSONData<CJsonMockSendParamErrorR>(param);
			string base64enc = Base64Encoder.Encode(json);
			// Builds a reply packet in the format dispatch parses: the reply code, ';', the Base64
			// JSON and a closing '#', as in "2;<base64>#".
			return mock_send((int)FUNCTIONS.ERROR_R + ";" + base64enc + "#");
		}

		public class CJsonMockRecvParamPing
		{
		}

		public class CJsonMockSendParamPingR
		{
			public int result;
			public string server_utc;
			public CJsonMockSendParamPingR()
		{
				result = 0;
				server_utc = string.Empty;
			}
			public void setResult(RESULT_CODE _result)
		{
				result = (int)_result;
			}
			public RESULT_CODE getResult()
		{
				return (RESULT_CODE)result;
			}


		}

		public virtual bool mock_recv_ping(CJsonMockRecvParamPing param)
		{
			return true;
		}

		public bool mock_send_ping_r(CJsonMockSendParamPingR param)
		{
			string json = CJSONDataManager.toJSONData<CJsonMockSendParamPingR>(param);
			string base64enc = Base64Encoder.Encode(json);
			// Uses the same packet format with code 22, so dispatch routes it to recv_ping_r.
			return mock_send((int)FUNCTIONS.PING_R + ";" + base64enc + "#");

		}
	}
}
