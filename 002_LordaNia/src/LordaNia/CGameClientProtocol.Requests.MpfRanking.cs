/*
 * Builds and sends two request kinds, an MPF ranking list query and an empty NONE_PROTOCOL
 * request, and declares overridable response hooks. Both senders follow the same order: attach the
 * session cookie if one exists, record the RPC id, add the act, rpc and seq form fields, then
 * serialize a JSON parameter object and Base64 it into the param field. Every form-data entry is
 * then copied into the outgoing form before send is called.
 */
using System.Collections;
using SydeRel;

namespace LordaNia
{
	// クライアント側プロトコル
	public partial class CGameClientProtocol : CBaseWWWProtocol {

		//--------------------------------------------
		// MPFランキング
		//--------------------------------------------
		// MPFランキング一覧設定
		public bool send_mpf_ranking_get_list_sync( uint event_id ,uint week_id ,int ranking_type ,bool isSync )
		{

			if( isSync == true )
			{
			}

			CWWWNetworkParameter param = new CWWWNetworkParameter(this);

			//セッション
			if( mSessionID != string.Empty )
			{
				// An empty session ID sends no Cookie header at all, rather than an empty one.
				param.header["Cookie"] = mSessionID;
			}

			param.rpc = (int)FUNCTIONS.MPF_RANKING_GET_LIST;
			param.rpc_str = FUNCTIONS.MPF_RANKING_GET_LIST.ToString();
			param.formdata.Add("act" ,1);
			param.formdata.Add("rpc" ,param.rpc);
			// The seq field takes the engine's counter, while mSeq is advanced separately on the
			// next line.
			param.formdata.Add("seq" ,getEngine().incrementSeq());
			++mSeq;

			// JSONでパラメーターを作成
			CJsonSendParamMpfRankingGetList jsonParam = new CJsonSendParamMpfRankingGetList();
 			// Each value is run through GameSerializer before JSON serialization, and ranking_type
 			// arrives as an int but is encoded as an enum.
 			jsonParam.event_id = GameSerializer.push_uint32( event_id );
 			jsonParam.week_id = GameSerializer.push_uint32( week_id );
 			jsonParam.ranking_type = GameSerializer.push_enum( ranking_type );
			string jsonString = CJSONDataManager.toJSONData<CJsonSendParamMpfRankingGetList> ( jsonParam );

			onDebugSend( param.rpc ,jsonString );
			// base64でエンコード
			param.formdata.Add("param" ,Base64Encoder.Encode(jsonString) );

			// Runs after param is added, so that field is sent too; each key and value is turned
			// into a string for the form.
			foreach( DictionaryEntry val in param.formdata )
			{
				param.form.AddField( val.Key.ToString() ,val.Value.ToString() );
			}

			return send(param);
		}
		// MPFランキング一覧設定 応答
		public virtual bool recv_mpf_ranking_get_list_r( CGameClientProtocol.CJsonRecvParamMpfRankingGetListR param )
		{
			// Accepts the response and does nothing with it; subclasses override this to use the
			// ranking data.
			return true;
		}

		// MPFランキング
		// MPFランキング一覧 応答
		public virtual bool recv_mpf_ranking_list_r( CGameClientProtocol.CJsonRecvParamMpfRankingListR param )
		{
			return true;
		}


		//--------------------------------------------
		// その他
		//--------------------------------------------
		// 無し
		public bool send_none_protocol()
		{
			// Always passes true for isSync.
			return send_none_protocol_sync(true);
		}

		public bool send_none_protocol_sync( bool isSync )
		{

			if( isSync == true )
			{
			}

			CWWWNetworkParameter param = new CWWWNetworkParameter(this);

			//セッション
			if( mSessionID != string.Empty )
			{
				param.header["Cookie"] = mSessionID;
			}

			param.rpc = (int)FUNCTIONS.NONE_PROTOCOL;
			param.rpc_str = FUNCTIONS.NONE_PROTOCOL.ToString();
			param.formdata.Add("act" ,1);
			param.formdata.Add("rpc" ,param.rpc);
			param.formdata.Add("seq" ,getEngine().incrementSeq());
			++mSeq;

			// JSONでパラメーターを作成
			CJsonSendParamNoneProtocol jsonParam = new CJsonSendParamNoneProtocol();
			string jsonString = CJSONDataManager.toJSONData<CJsonSendParamNoneProtocol> ( jsonParam );

			onDebugSend( param.rpc ,jsonString );
			// base64でエンコード
			param.formdata.Add("param" ,Base64Encoder.Encode(jsonString) );

			foreach( DictionaryEntry val in param.formdata )
			{
				param.form.AddField( val.Key.ToString() ,val.Value.ToString() );
			}

			return send(param);
		}

	}
}
