/*
 * Builds and sends game-server requests for event achievement rewards, serial codes, the tutorial,
 * invites, the collection shop, commissions, the mpf event (checks, week info, reward lists,
 * battles, rankings) and magic point recovery, and declares overridable hooks for the matching
 * replies. Each plain send method forwards to its _sync twin with isSync set to true. Each _sync
 * method fills a new CWWWNetworkParameter in one fixed order: optional Cookie header, rpc id and
 * name, form fields act, rpc and seq, then a JSON payload encoded into param, and last a copy of
 * every form entry into the form before send is called. Every request advances both the engine's
 * sequence counter and mSeq. The recv methods all return true here and only do work when a
 * subclass overrides them.
 */
using System.Collections;
using UnityEngine;
using SydeRel;

namespace LordaNia
{
    public partial class CGameClientProtocol : CBaseWWWProtocol
    {
        // event_achievement_get_reward_receive_infoを送る
        public bool send_event_achievement_get_reward_receive_info_sync(uint event_id
        , bool isSync)
        {
            // Asks for the reward receive info of one event achievement, with event_id as the only
            // payload field; a new parameter object is built for this call and handed to send at
            // the end.
            CWWWNetworkParameter parameter = new CWWWNetworkParameter(this);
            
            //APIは全部ここから
            if( mSessionID != string.Empty )
            {
                // The session id is used as the raw Cookie header value; while mSessionID is empty
                // no Cookie header is set, so a request made before a session exists goes out
                // without one.
                parameter.header["Cookie"] = mSessionID;
            }

            // rpc keeps the enum's integer value, which is also posted as the rpc form field,
            // while rpc_str keeps the enum name from ToString, here
            // "EVENT_ACHIEVEMENT_GET_REWARD_RECEIVE_INFO".
            parameter.rpc                = (int)FUNCTIONS.EVENT_ACHIEVEMENT_GET_REWARD_RECEIVE_INFO;
            parameter.rpc_str            = FUNCTIONS.EVENT_ACHIEVEMENT_GET_REWARD_RECEIVE_INFO.ToString();
            // act is 1 for every request built in this class.
            parameter.formdata.Add("act", 1);
            parameter.formdata.Add("rpc", parameter.rpc);
            // seq is taken from the engine's counter while mSeq is this instance's own counter;
            // each request steps both once, independently of each other.
            parameter.formdata.Add("seq", getEngine().incrementSeq());
            mSeq++;

			// The payload object is filled through GameSerializer.push_* for each argument before
			// it is turned into JSON.
			CJsonSendParamEventAchievementGetRewardReceiveInfo sendParam = new CJsonSendParamEventAchievementGetRewardReceiveInfo();
			sendParam.event_id = GameSerializer.push_uint32( event_id );
            // The JSON text is produced first so that onDebugSend receives the same plain text
            // that is then encoded into param.
            string sendparamString = CJSONDataManager.toJSONData<CJsonSendParamEventAchievementGetRewardReceiveInfo>(sendParam);
            onDebugSend((int)FUNCTIONS.EVENT_ACHIEVEMENT_GET_REWARD_RECEIVE_INFO, sendparamString );
            // param holds the JSON only after Base64Encoder.Encode, so the form carries encoded
            // text rather than raw JSON.
            parameter.formdata.Add("param", Base64Encoder.Encode( sendparamString ));

            // データを反映
            foreach( DictionaryEntry entry in parameter.formdata )
            {
                // This copy must come after param is added, since any formdata entry added later
                // would not reach the posted form; values become text via ToString, so act is
                // posted as "1" and rpc as its decimal digits.
                parameter.form.AddField( entry.Key.ToString(), entry.Value.ToString() );
            }

            // The bool from send is returned unchanged; nothing here retries or inspects it.
            return send( parameter );
        }

        // event_achievement_get_reward_receive_info_r受信
        public virtual bool recv_event_achievement_get_reward_receive_info_r(CJsonRecvParamEventAchievementGetRewardReceiveInfoR param)
        {
            // Base reply hook: it ignores param and returns true, so handling of this reply lives
            // in overrides.
            return true;
        }

        // event_achievement_reward_receive_info受信
        public virtual bool recv_event_achievement_reward_receive_info_r(CJsonRecvParamEventAchievementRewardReceiveInfoR param)
        {
            // Separate reply hook with its own parameter type; by default it also accepts the
            // reply by returning true.
            return true;
        }


	    // event_achievement_reward_receiveを送る
	    public bool send_event_achievement_reward_receive(uint event_id,
		    double achievement_point)
	    {
		    // Entry point that always sends with isSync true.
		    return send_event_achievement_reward_receive_sync( event_id, achievement_point, true );
	    }
	    public bool send_event_achievement_reward_receive_sync(uint event_id,
		    double achievement_point,bool isSync)
        {
            // Claims an event achievement reward; the payload carries event_id and
            // achievement_point.
            CWWWNetworkParameter parameter = new CWWWNetworkParameter(this);
            
            //APIは全部ここから
            if( mSessionID != string.Empty )
            {
                parameter.header["Cookie"] = mSessionID;
            }

            parameter.rpc                = (int)FUNCTIONS.EVENT_ACHIEVEMENT_REWARD_RECEIVE;
            parameter.rpc_str            = FUNCTIONS.EVENT_ACHIEVEMENT_REWARD_RECEIVE.ToString();
            parameter.formdata.Add("act", 1);
            parameter.formdata.Add("rpc", parameter.rpc);
            parameter.formdata.Add("seq", getEngine().incrementSeq());
            mSeq++;

			CJsonSendParamEventAchievementRewardReceive sendParam = new CJsonSendParamEventAchievementRewardReceive();
			sendParam.event_id = GameSerializer.push_uint32( event_id );
			// achievement_point is the only double in these payloads and goes through push_double
			// instead of push_uint32.
			sendParam.achievement_point = GameSerializer.push_double( achievement_point );
            string sendparamString = CJSONDataManager.toJSONData<CJsonSendParamEventAchievementRewardReceive>(sendParam);
            onDebugSend((int)FUNCTIONS.EVENT_ACHIEVEMENT_REWARD_RECEIVE, sendparamString );
            parameter.formdata.Add("param", Base64Encoder.Encode( sendparamString ));

            // データを反映
            foreach( DictionaryEntry entry in parameter.formdata )
            {
                parameter.form.AddField( entry.Key.ToString(), entry.Value.ToString() );
            }

            // Returns the result of send for this claim request.
            return send( parameter );
        }

        // event_achievement_reward_receive_r受信
        public virtual bool recv_event_achievement_reward_receive_r(CJsonRecvParamEventAchievementRewardReceiveR param)
        {
            // Default reply hook for the reward claim; returns true and leaves param untouched.
            return true;
        }


        // serial_code_get_rewardを送る
        public bool send_serial_code_get_reward(string serial_code)
        {
            // Forwards the serial code with isSync true.
            return send_serial_code_get_reward_sync(serial_code, true);
        }
        public bool send_serial_code_get_reward_sync(string serial_code, bool isSync)
        {
            // Redeems a serial code; the code is the only payload field.
            CWWWNetworkParameter parameter = new CWWWNetworkParameter(this);
            
            //APIは全部ここから
            if( mSessionID != string.Empty )
            {
                parameter.header["Cookie"] = mSessionID;
            }

            parameter.rpc                = (int)FUNCTIONS.SERIAL_CODE_GET_REWARD;
            parameter.rpc_str            = FUNCTIONS.SERIAL_CODE_GET_REWARD.ToString();
            parameter.formdata.Add("act", 1);
            parameter.formdata.Add("rpc", parameter.rpc);
            parameter.formdata.Add("seq", getEngine().incrementSeq());
            mSeq++;

			CJsonSendParamSerialCodeGetReward sendParam = new CJsonSendParamSerialCodeGetReward();
			// The 256 given here and the 4000 given for battle_log are the only extra arguments
			// passed to GameSerializer.push_string in this class; that method decides how they
			// affect the written text.
			sendParam.serial_code = GameSerializer.push_string( serial_code, 256 );
            string sendparamString = CJSONDataManager.toJSONData<CJsonSendParamSerialCodeGetReward>(sendParam);
            onDebugSend((int)FUNCTIONS.SERIAL_CODE_GET_REWARD, sendparamString );
            parameter.formdata.Add("param", Base64Encoder.Encode( sendparamString ));

            // データを反映
            foreach( DictionaryEntry entry in parameter.formdata )
            {
                parameter.form.AddField( entry.Key.ToString(), entry.Value.ToString() );
            }

            // Returns whatever send reports for the redeem request.
            return send( parameter );
        }

        // serial_code_get_reward_r受信
        public virtual bool recv_serial_code_get_reward_r(CJsonRecvParamSerialCodeGetRewardR param)
        {
            // Default hook for the redeem reply; returns true.
            return true;
        }

        // serial_code_reward_r受信
        public virtual bool recv_serial_code_reward_r(CJsonRecvParamSerialCodeRewardR param)
        {
            // Hook for a second serial code reply type; returns true unless overridden.
            return true;
        }


        // tutorial_get_rental_playerを送る
        public bool send_tutorial_get_rental_player()
        {
            // Forwards with isSync true; this request takes no arguments.
            return send_tutorial_get_rental_player_sync(true);
        }
        public bool send_tutorial_get_rental_player_sync(bool isSync)
        {
            // Requests a rental player for the tutorial; the payload object gets no fields
            // assigned.
            CWWWNetworkParameter parameter = new CWWWNetworkParameter(this);
            
            //APIは全部ここから
            if( mSessionID != string.Empty )
            {
                parameter.header["Cookie"] = mSessionID;
            }

            parameter.rpc                = (int)FUNCTIONS.TUTORIAL_GET_RENTAL_PLAYER;
            parameter.rpc_str            = FUNCTIONS.TUTORIAL_GET_RENTAL_PLAYER.ToString();
            parameter.formdata.Add("act", 1);
            parameter.formdata.Add("rpc", parameter.rpc);
            parameter.formdata.Add("seq", getEngine().incrementSeq());
            mSeq++;

			// No push_* calls follow, so the JSON comes from a freshly constructed object, yet
			// param is still posted like in every other request.
			CJsonSendParamTutorialGetRentalPlayer sendParam = new CJsonSendParamTutorialGetRentalPlayer();
            string sendparamString = CJSONDataManager.toJSONData<CJsonSendParamTutorialGetRentalPlayer>(sendParam);
            onDebugSend((int)FUNCTIONS.TUTORIAL_GET_RENTAL_PLAYER, sendparamString );
            parameter.formdata.Add("param", Base64Encoder.Encode( sendparamString ));

            // データを反映
            foreach( DictionaryEntry entry in parameter.formdata )
            {
                parameter.form.AddField( entry.Key.ToString(), entry.Value.ToString() );
            }

            // Returns the send result for the rental player request.
            return send( parameter );
        }

        // tutorial_get_rental_player_r受信
        public virtual bool recv_tutorial_get_rental_player_r(CJsonRecvParamTutorialGetRentalPlayerR param)
        {
            // Default hook for the rental player reply; returns true.
            return true;
        }

        // tutorial_get_rental_player_info_r受信
        public virtual bool recv_tutorial_get_rental_player_info_r(CJsonRecvParamTutorialGetRentalPlayerInfoR param)
        {
            // Default hook for the rental player info reply; returns true.
            return true;
        }


        // tutorial_clearを送る
        public bool send_tutorial_clear()
        {
            // Forwards with isSync true; no arguments are needed.
            return send_tutorial_clear_sync(true);
        }
        public bool send_tutorial_clear_sync(bool isSync)
        {
            // Reports tutorial completion with an empty payload object.
            CWWWNetworkParameter parameter = new CWWWNetworkParameter(this);
            
            //APIは全部ここから
            if( mSessionID != string.Empty )
            {
                parameter.header["Cookie"] = mSessionID;
            }

            parameter.rpc                = (int)FUNCTIONS.TUTORIAL_CLEAR;
            parameter.rpc_str            = FUNCTIONS.TUTORIAL_CLEAR.ToString();
            parameter.formdata.Add("act", 1);
            parameter.formdata.Add("rpc", parameter.rpc);
            parameter.formdata.Add("seq", getEngine().incrementSeq());
            mSeq++;

			// No fields are set on this payload either, so only the common form fields and an
			// encoded empty-object JSON identify the request.
			CJsonSendParamTutorialClear sendParam = new CJsonSendParamTutorialClear();
            string sendparamString = CJSONDataManager.toJSONData<CJsonSendParamTutorialClear>(sendParam);
            onDebugSend((int)FUNCTIONS.TUTORIAL_CLEAR, sendparamString );
            parameter.formdata.Add("param", Base64Encoder.Encode( sendparamString ));

            // データを反映
            foreach( DictionaryEntry entry in parameter.formdata )
            {
                parameter.form.AddField( entry.Key.ToString(), entry.Value.ToString() );
            }

            // Returns the send result for the tutorial clear request.
            return send( parameter );
        }

        // tutorial_clear_r受信
        public virtual bool recv_tutorial_clear_r(CJsonRecvParamTutorialClearR param)
        {
            // Default hook for the tutorial clear reply; returns true.
            return true;
        }

        // invite_reward_r受信
        public virtual bool recv_invite_reward_r(CJsonRecvParamInviteRewardR param)
        {
            // Invite reward reply hook; no send method in this class carries that name, and by
            // default it returns true.
            return true;
        }


        // invite_get_invite_countを送る
        public bool send_invite_get_invite_count()
        {
            // Forwards with isSync true.
            return send_invite_get_invite_count_sync(true);
        }
        public bool send_invite_get_invite_count_sync(bool isSync)
        {
            // Asks for the invite count; the payload has no fields.
            CWWWNetworkParameter parameter = new CWWWNetworkParameter(this);
            
            //APIは全部ここから
            if( mSessionID != string.Empty )
            {
                parameter.header["Cookie"] = mSessionID;
            }

            parameter.rpc                = (int)FUNCTIONS.INVITE_GET_INVITE_COUNT;
            parameter.rpc_str            = FUNCTIONS.INVITE_GET_INVITE_COUNT.ToString();
            parameter.formdata.Add("act", 1);
            parameter.formdata.Add("rpc", parameter.rpc);
            parameter.formdata.Add("seq", getEngine().incrementSeq());
            mSeq++;

			// Payload is serialized without any assigned fields.
			CJsonSendParamInviteGetInviteCount sendParam = new CJsonSendParamInviteGetInviteCount();
            string sendparamString = CJSONDataManager.toJSONData<CJsonSendParamInviteGetInviteCount>(sendParam);
            onDebugSend((int)FUNCTIONS.INVITE_GET_INVITE_COUNT, sendparamString );
            parameter.formdata.Add("param", Base64Encoder.Encode( sendparamString ));

            // データを反映
            foreach( DictionaryEntry entry in parameter.formdata )
            {
                parameter.form.AddField( entry.Key.ToString(), entry.Value.ToString() );
            }

            // Returns the send result for the invite count request.
            return send( parameter );
        }

        // invite_get_invite_count_r受信
        public virtual bool recv_invite_get_invite_count_r(CJsonRecvParamInviteGetInviteCountR param)
        {
            // Default hook for the invite count reply; returns true.
            return true;
        }

        // invite_get_invite_count_info_r受信
        public virtual bool recv_invite_get_invite_count_info_r(CJsonRecvParamInviteGetInviteCountInfoR param)
        {
            // Default hook for the invite count info reply; returns true.
            return true;
        }


        // invite_get_invite_codeを送る
        public bool send_invite_get_invite_code()
        {
            // Forwards with isSync true.
            return send_invite_get_invite_code_sync(true);
        }
        public bool send_invite_get_invite_code_sync(bool isSync)
        {
            // Asks for the player's invite code; the payload has no fields.
            CWWWNetworkParameter parameter = new CWWWNetworkParameter(this);
            
            //APIは全部ここから
            if( mSessionID != string.Empty )
            {
                parameter.header["Cookie"] = mSessionID;
            }

            parameter.rpc                = (int)FUNCTIONS.INVITE_GET_INVITE_CODE;
            parameter.rpc_str            = FUNCTIONS.INVITE_GET_INVITE_CODE.ToString();
            parameter.formdata.Add("act", 1);
            parameter.formdata.Add("rpc", parameter.rpc);
            parameter.formdata.Add("seq", getEngine().incrementSeq());
            mSeq++;

			// Serialized as a fresh object with nothing assigned.
			CJsonSendParamInviteGetInviteCode sendParam = new CJsonSendParamInviteGetInviteCode();
            string sendparamString = CJSONDataManager.toJSONData<CJsonSendParamInviteGetInviteCode>(sendParam);
            onDebugSend((int)FUNCTIONS.INVITE_GET_INVITE_CODE, sendparamString );
            parameter.formdata.Add("param", Base64Encoder.Encode( sendparamString ));

            // データを反映
            foreach( DictionaryEntry entry in parameter.formdata )
            {
                parameter.form.AddField( entry.Key.ToString(), entry.Value.ToString() );
            }

            // Returns the send result for the invite code request.
            return send( parameter );
        }

        // invite_get_invite_code_r受信
        public virtual bool recv_invite_get_invite_code_r(CJsonRecvParamInviteGetInviteCodeR param)
        {
            // Default hook for the invite code reply; returns true.
            return true;
        }

        // invite_get_invite_code_info_r受信
        public virtual bool recv_invite_get_invite_code_info_r(CJsonRecvParamInviteGetInviteCodeInfoR param)
        {
            // Default hook for the invite code info reply; returns true.
            return true;
        }


        // collection_shop_get_exchange_infoを送る
        public bool send_collection_shop_get_exchange_info(uint event_id
        )
        {
            // Forwards event_id with isSync true.
            return send_collection_shop_get_exchange_info_sync(event_id, true);
        }
        public bool send_collection_shop_get_exchange_info_sync(uint event_id
        , bool isSync)
        {
            // Asks the collection shop for exchange info of one event, keyed by event_id.
            CWWWNetworkParameter parameter = new CWWWNetworkParameter(this);
            
            //APIは全部ここから
            if( mSessionID != string.Empty )
            {
                parameter.header["Cookie"] = mSessionID;
            }

            parameter.rpc                = (int)FUNCTIONS.COLLECTION_SHOP_GET_EXCHANGE_INFO;
            parameter.rpc_str            = FUNCTIONS.COLLECTION_SHOP_GET_EXCHANGE_INFO.ToString();
            parameter.formdata.Add("act", 1);
            parameter.formdata.Add("rpc", parameter.rpc);
            parameter.formdata.Add("seq", getEngine().incrementSeq());
            mSeq++;

			CJsonSendParamCollectionShopGetExchangeInfo sendParam = new CJsonSendParamCollectionShopGetExchangeInfo();
			// event_id is written with push_uint32, the same way every uint argument in this class
			// is written.
			sendParam.event_id = GameSerializer.push_uint32( event_id );
            string sendparamString = CJSONDataManager.toJSONData<CJsonSendParamCollectionShopGetExchangeInfo>(sendParam);
            onDebugSend((int)FUNCTIONS.COLLECTION_SHOP_GET_EXCHANGE_INFO, sendparamString );
            parameter.formdata.Add("param", Base64Encoder.Encode( sendparamString ));

            // データを反映
            foreach( DictionaryEntry entry in parameter.formdata )
            {
                parameter.form.AddField( entry.Key.ToString(), entry.Value.ToString() );
            }

            // Returns the send result for the exchange info request.
            return send( parameter );
        }

        // collection_shop_get_exchange_info_r受信
        public virtual bool recv_collection_shop_get_exchange_info_r(CJsonRecvParamCollectionShopGetExchangeInfoR param)
        {
            // Default hook for the exchange info reply; returns true.
            return true;
        }

        // collection_shop_exchange_info_r受信
        public virtual bool recv_collection_shop_exchange_info_r(CJsonRecvParamCollectionShopExchangeInfoR param)
        {
            // Default hook for the collection shop exchange info reply; returns true.
            return true;
        }


        // collection_shop_exchange_itemを送る
        public bool send_collection_shop_exchange_item(uint event_id
        ,uint shop_prize_id
        )
        {
            // Forwards both ids with isSync true, keeping their order.
            return send_collection_shop_exchange_item_sync(event_id, shop_prize_id, true);
        }
        public bool send_collection_shop_exchange_item_sync(uint event_id
        ,uint shop_prize_id
        , bool isSync)
        {
            // Exchanges one collection shop prize; the payload carries event_id and shop_prize_id.
            CWWWNetworkParameter parameter = new CWWWNetworkParameter(this);
            
            //APIは全部ここから
            if( mSessionID != string.Empty )
            {
                parameter.header["Cookie"] = mSessionID;
            }

            parameter.rpc                = (int)FUNCTIONS.COLLECTION_SHOP_EXCHANGE_ITEM;
            parameter.rpc_str            = FUNCTIONS.COLLECTION_SHOP_EXCHANGE_ITEM.ToString();
            parameter.formdata.Add("act", 1);
            parameter.formdata.Add("rpc", parameter.rpc);
            parameter.formdata.Add("seq", getEngine().incrementSeq());
            mSeq++;

			CJsonSendParamCollectionShopExchangeItem sendParam = new CJsonSendParamCollectionShopExchangeItem();
			sendParam.event_id = GameSerializer.push_uint32( event_id );
			// Both ids go through push_uint32; swapping the two arguments at a call site would
			// still compile but would name a different event and prize.
			sendParam.shop_prize_id = GameSerializer.push_uint32( shop_prize_id );
            string sendparamString = CJSONDataManager.toJSONData<CJsonSendParamCollectionShopExchangeItem>(sendParam);
            onDebugSend((int)FUNCTIONS.COLLECTION_SHOP_EXCHANGE_ITEM, sendparamString );
            parameter.formdata.Add("param", Base64Encoder.Encode( sendparamString ));

            // データを反映
            foreach( DictionaryEntry entry in parameter.formdata )
            {
                parameter.form.AddField( entry.Key.ToString(), entry.Value.ToString() );
            }

            // Returns the send result for the exchange request.
            return send( parameter );
        }

        // collection_shop_exchange_item_r受信
        public virtual bool recv_collection_shop_exchange_item_r(CJsonRecvParamCollectionShopExchangeItemR param)
        {
            // Default hook for the exchange reply; returns true.
            return true;
        }


        // commission_get_listを送る
        public bool send_commission_get_list()
        {
            // Forwards with isSync true.
            return send_commission_get_list_sync(true);
        }
        public bool send_commission_get_list_sync(bool isSync)
        {
            // Asks for the commission list with an empty payload.
            CWWWNetworkParameter parameter = new CWWWNetworkParameter(this);
            
            //APIは全部ここから
            if( mSessionID != string.Empty )
            {
                parameter.header["Cookie"] = mSessionID;
            }

            parameter.rpc                = (int)FUNCTIONS.COMMISSION_GET_LIST;
            parameter.rpc_str            = FUNCTIONS.COMMISSION_GET_LIST.ToString();
            parameter.formdata.Add("act", 1);
            parameter.formdata.Add("rpc", parameter.rpc);
            parameter.formdata.Add("seq", getEngine().incrementSeq());
            mSeq++;

			// No fields are assigned before serialization.
			CJsonSendParamCommissionGetList sendParam = new CJsonSendParamCommissionGetList();
            string sendparamString = CJSONDataManager.toJSONData<CJsonSendParamCommissionGetList>(sendParam);
            onDebugSend((int)FUNCTIONS.COMMISSION_GET_LIST, sendparamString );
            parameter.formdata.Add("param", Base64Encoder.Encode( sendparamString ));

            // データを反映
            foreach( DictionaryEntry entry in parameter.formdata )
            {
                parameter.form.AddField( entry.Key.ToString(), entry.Value.ToString() );
            }

            // Returns the send result for the commission list request.
            return send( parameter );
        }

        // commission_get_list_r受信
        public virtual bool recv_commission_get_list_r(CJsonRecvParamCommissionGetListR param)
        {
            // Default hook for the commission list request reply; returns true.
            return true;
        }

        // commission_list_r受信
        public virtual bool recv_commission_list_r(CJsonRecvParamCommissionListR param)
        {
            // Default hook for the commission list reply; returns true.
            return true;
        }


        // commission_reward_receiveを送る
        public bool send_commission_reward_receive(uint commission_id)
        {
            // Forwards commission_id with isSync true.
            return send_commission_reward_receive_sync(commission_id, true);
        }
        public bool send_commission_reward_receive_sync(uint commission_id, bool isSync)
        {
            // Claims the reward of one commission, identified by commission_id.
            CWWWNetworkParameter parameter = new CWWWNetworkParameter(this);
            
            //APIは全部ここから
            if( mSessionID != string.Empty )
            {
                parameter.header["Cookie"] = mSessionID;
            }

            parameter.rpc                = (int)FUNCTIONS.COMMISSION_REWARD_RECEIVE;
            parameter.rpc_str            = FUNCTIONS.COMMISSION_REWARD_RECEIVE.ToString();
            parameter.formdata.Add("act", 1);
            parameter.formdata.Add("rpc", parameter.rpc);
            parameter.formdata.Add("seq", getEngine().incrementSeq());
            mSeq++;

			CJsonSendParamCommissionRewardReceive sendParam = new CJsonSendParamCommissionRewardReceive();
			// commission_id is the only payload field.
			sendParam.commission_id = GameSerializer.push_uint32( commission_id );
            string sendparamString = CJSONDataManager.toJSONData<CJsonSendParamCommissionRewardReceive>(sendParam);
            onDebugSend((int)FUNCTIONS.COMMISSION_REWARD_RECEIVE, sendparamString );
            parameter.formdata.Add("param", Base64Encoder.Encode( sendparamString ));

            // データを反映
            foreach( DictionaryEntry entry in parameter.formdata )
            {
                parameter.form.AddField( entry.Key.ToString(), entry.Value.ToString() );
            }

            // Returns the send result for the commission reward request.
            return send( parameter );
        }

        // commission_reward_receive_r受信
        public virtual bool recv_commission_reward_receive_r(CJsonRecvParamCommissionRewardReceiveR param)
        {
            // Default hook for the commission reward reply; returns true.
            return true;
        }


        // mpf_checkを送る
        public bool send_mpf_check(uint event_id
        )
        {
            // Forwards event_id with isSync true.
            return send_mpf_check_sync(event_id, true);
        }
        public bool send_mpf_check_sync(uint event_id
        , bool isSync)
        {
            // Sends an mpf check for one event; event_id is the only payload field.
            CWWWNetworkParameter parameter = new CWWWNetworkParameter(this);
            
            //APIは全部ここから
            if( mSessionID != string.Empty )
            {
                parameter.header["Cookie"] = mSessionID;
            }

            parameter.rpc                = (int)FUNCTIONS.MPF_CHECK;
            parameter.rpc_str            = FUNCTIONS.MPF_CHECK.ToString();
            parameter.formdata.Add("act", 1);
            parameter.formdata.Add("rpc", parameter.rpc);
            parameter.formdata.Add("seq", getEngine().incrementSeq());
            mSeq++;

			CJsonSendParamMpfCheck sendParam = new CJsonSendParamMpfCheck();
			// event_id written through push_uint32.
			sendParam.event_id = GameSerializer.push_uint32( event_id );
            string sendparamString = CJSONDataManager.toJSONData<CJsonSendParamMpfCheck>(sendParam);
            onDebugSend((int)FUNCTIONS.MPF_CHECK, sendparamString );
            parameter.formdata.Add("param", Base64Encoder.Encode( sendparamString ));

            // データを反映
            foreach( DictionaryEntry entry in parameter.formdata )
            {
                parameter.form.AddField( entry.Key.ToString(), entry.Value.ToString() );
            }

            // Returns the send result for the mpf check.
            return send( parameter );
        }

        // mpf_check_r受信
        public virtual bool recv_mpf_check_r(CJsonRecvParamMpfCheckR param)
        {
            // Default hook for the mpf check reply; returns true.
            return true;
        }

        // mpf_info_r受信
        public virtual bool recv_mpf_info_r(CJsonRecvParamMpfInfoR param)
        {
            // Default hook for the mpf info reply; returns true.
            return true;
        }


        // mpf_get_week_infoを送る
        public bool send_mpf_get_week_info(uint event_id
        ,uint week_id
        )
        {
            // Forwards event_id and week_id with isSync true.
            return send_mpf_get_week_info_sync(event_id, week_id, true);
        }
        public bool send_mpf_get_week_info_sync(uint event_id
        ,uint week_id
        , bool isSync)
        {
            // Asks for one week's mpf info; the payload carries event_id and week_id.
            CWWWNetworkParameter parameter = new CWWWNetworkParameter(this);
            
            //APIは全部ここから
            if( mSessionID != string.Empty )
            {
                parameter.header["Cookie"] = mSessionID;
            }

            parameter.rpc                = (int)FUNCTIONS.MPF_GET_WEEK_INFO;
            parameter.rpc_str            = FUNCTIONS.MPF_GET_WEEK_INFO.ToString();
            parameter.formdata.Add("act", 1);
            parameter.formdata.Add("rpc", parameter.rpc);
            parameter.formdata.Add("seq", getEngine().incrementSeq());
            mSeq++;

			CJsonSendParamMpfGetWeekInfo sendParam = new CJsonSendParamMpfGetWeekInfo();
			sendParam.event_id = GameSerializer.push_uint32( event_id );
			// week_id is written after event_id, matching the argument order.
			sendParam.week_id = GameSerializer.push_uint32( week_id );
            string sendparamString = CJSONDataManager.toJSONData<CJsonSendParamMpfGetWeekInfo>(sendParam);
            onDebugSend((int)FUNCTIONS.MPF_GET_WEEK_INFO, sendparamString );
            parameter.formdata.Add("param", Base64Encoder.Encode( sendparamString ));

            // データを反映
            foreach( DictionaryEntry entry in parameter.formdata )
            {
                parameter.form.AddField( entry.Key.ToString(), entry.Value.ToString() );
            }

            // Returns the send result for the week info request.
            return send( parameter );
        }

        // mpf_get_week_info_r受信
        public virtual bool recv_mpf_get_week_info_r(CJsonRecvParamMpfGetWeekInfoR param)
        {
            // Default hook for the week info request reply; returns true.
            return true;
        }

        // mpf_week_info_r受信
        public virtual bool recv_mpf_week_info_r(CJsonRecvParamMpfWeekInfoR param)
        {
            // Default hook for the week info reply; returns true.
            return true;
        }


        // mpf_reward_info_get_listを送る
        public bool send_mpf_reward_info_get_list(uint event_id
        ,uint week_id
        )
        {
            // Forwards event_id and week_id with isSync true.
            return send_mpf_reward_info_get_list_sync(event_id, week_id, true);
        }
        public bool send_mpf_reward_info_get_list_sync(uint event_id
        ,uint week_id
        , bool isSync)
        {
            // Asks for the mpf reward list of one week, with the same two ids as the week info
            // request.
            CWWWNetworkParameter parameter = new CWWWNetworkParameter(this);
            
            //APIは全部ここから
            if( mSessionID != string.Empty )
            {
                parameter.header["Cookie"] = mSessionID;
            }

            parameter.rpc                = (int)FUNCTIONS.MPF_REWARD_INFO_GET_LIST;
            parameter.rpc_str            = FUNCTIONS.MPF_REWARD_INFO_GET_LIST.ToString();
            parameter.formdata.Add("act", 1);
            parameter.formdata.Add("rpc", parameter.rpc);
            parameter.formdata.Add("seq", getEngine().incrementSeq());
            mSeq++;

			CJsonSendParamMpfRewardInfoGetList sendParam = new CJsonSendParamMpfRewardInfoGetList();
			sendParam.event_id = GameSerializer.push_uint32( event_id );
			// Both ids use push_uint32, as in the week info request.
			sendParam.week_id = GameSerializer.push_uint32( week_id );
            string sendparamString = CJSONDataManager.toJSONData<CJsonSendParamMpfRewardInfoGetList>(sendParam);
            onDebugSend((int)FUNCTIONS.MPF_REWARD_INFO_GET_LIST, sendparamString );
            parameter.formdata.Add("param", Base64Encoder.Encode( sendparamString ));

            // データを反映
            foreach( DictionaryEntry entry in parameter.formdata )
            {
                parameter.form.AddField( entry.Key.ToString(), entry.Value.ToString() );
            }

            // Returns the send result for the reward list request.
            return send( parameter );
        }

        // mpf_reward_info_get_list_r受信
        public virtual bool recv_mpf_reward_info_get_list_r(CJsonRecvParamMpfRewardInfoGetListR param)
        {
            // Default hook for the reward list request reply; returns true.
            return true;
        }

        // mpf_reward_info_list_r受信
        public virtual bool recv_mpf_reward_info_list_r(CJsonRecvParamMpfRewardInfoListR param)
        {
            // Default hook for the reward info list reply; returns true.
            return true;
        }


        // mpf_battle_beginを送る
        public bool send_mpf_battle_begin(uint event_id
        ,uint team_idx
        )
        {
            // Forwards event_id and team_idx with isSync true.
            return send_mpf_battle_begin_sync(event_id, team_idx, true);
        }
        public bool send_mpf_battle_begin_sync(uint event_id
        ,uint team_idx
        , bool isSync)
        {
            // Starts an mpf battle for one event with the team chosen by team_idx.
            CWWWNetworkParameter parameter = new CWWWNetworkParameter(this);
            
            //APIは全部ここから
            if( mSessionID != string.Empty )
            {
                parameter.header["Cookie"] = mSessionID;
            }

            parameter.rpc                = (int)FUNCTIONS.MPF_BATTLE_BEGIN;
            parameter.rpc_str            = FUNCTIONS.MPF_BATTLE_BEGIN.ToString();
            parameter.formdata.Add("act", 1);
            parameter.formdata.Add("rpc", parameter.rpc);
            parameter.formdata.Add("seq", getEngine().incrementSeq());
            mSeq++;

			CJsonSendParamMpfBattleBegin sendParam = new CJsonSendParamMpfBattleBegin();
			sendParam.event_id = GameSerializer.push_uint32( event_id );
			// team_idx is written as a uint, so callers pass it as a non-negative index.
			sendParam.team_idx = GameSerializer.push_uint32( team_idx );
            string sendparamString = CJSONDataManager.toJSONData<CJsonSendParamMpfBattleBegin>(sendParam);
            onDebugSend((int)FUNCTIONS.MPF_BATTLE_BEGIN, sendparamString );
            parameter.formdata.Add("param", Base64Encoder.Encode( sendparamString ));

            // データを反映
            foreach( DictionaryEntry entry in parameter.formdata )
            {
                parameter.form.AddField( entry.Key.ToString(), entry.Value.ToString() );
            }

            // Returns the send result for the battle start request.
            return send( parameter );
        }

        // mpf_battle_begin_r受信
        public virtual bool recv_mpf_battle_begin_r(CJsonRecvParamMpfBattleBeginR param)
        {
            // Default hook for the battle start reply; returns true.
            return true;
        }

        // mpf_battle_info_r受信
        public virtual bool recv_mpf_battle_info_r(CJsonRecvParamMpfBattleInfoR param)
        {
            // Default hook for the battle info reply; returns true.
            return true;
        }


        // mpf_battle_endを送る
        public bool send_mpf_battle_end(uint event_id
        ,uint score
        ,string battle_log
        )
        {
            // Forwards event_id, score and battle_log with isSync true.
            return send_mpf_battle_end_sync(event_id, score, battle_log, true);
        }
        public bool send_mpf_battle_end_sync(uint event_id
        ,uint score
        ,string battle_log
        , bool isSync)
        {
            // Ends an mpf battle; the payload carries event_id, score and the battle log text.
            CWWWNetworkParameter parameter = new CWWWNetworkParameter(this);
            
            //APIは全部ここから
            if( mSessionID != string.Empty )
            {
                parameter.header["Cookie"] = mSessionID;
            }

            parameter.rpc                = (int)FUNCTIONS.MPF_BATTLE_END;
            parameter.rpc_str            = FUNCTIONS.MPF_BATTLE_END.ToString();
            parameter.formdata.Add("act", 1);
            parameter.formdata.Add("rpc", parameter.rpc);
            parameter.formdata.Add("seq", getEngine().incrementSeq());
            mSeq++;

			CJsonSendParamMpfBattleEnd sendParam = new CJsonSendParamMpfBattleEnd();
			sendParam.event_id = GameSerializer.push_uint32( event_id );
			sendParam.score = GameSerializer.push_uint32( score );
			// battle_log is passed to push_string with 4000, the larger of the two values used
			// with push_string in this class.
			sendParam.battle_log = GameSerializer.push_string( battle_log, 4000 );
            string sendparamString = CJSONDataManager.toJSONData<CJsonSendParamMpfBattleEnd>(sendParam);
            onDebugSend((int)FUNCTIONS.MPF_BATTLE_END, sendparamString );
            parameter.formdata.Add("param", Base64Encoder.Encode( sendparamString ));

            // データを反映
            foreach( DictionaryEntry entry in parameter.formdata )
            {
                parameter.form.AddField( entry.Key.ToString(), entry.Value.ToString() );
            }

            // Returns the send result for the battle end request.
            return send( parameter );
        }

        // mpf_battle_end_r受信
        public virtual bool recv_mpf_battle_end_r(CJsonRecvParamMpfBattleEndR param)
        {
            // Default hook for the battle end reply; returns true.
            return true;
        }

        // mpf_battle_result_info_r受信
        public virtual bool recv_mpf_battle_result_info_r(CJsonRecvParamMpfBattleResultInfoR param)
        {
            // Default hook for the battle result info reply; returns true.
            return true;
        }


        // magic_point_recoveryを送る
        public bool send_magic_point_recovery()
        {
            // Forwards with isSync true; the request takes no arguments.
            return send_magic_point_recovery_sync(true);
        }
        public bool send_magic_point_recovery_sync(bool isSync)
        {
            // Requests magic point recovery with an empty payload.
            CWWWNetworkParameter parameter = new CWWWNetworkParameter(this);
            
            //APIは全部ここから
            if( mSessionID != string.Empty )
            {
                parameter.header["Cookie"] = mSessionID;
            }

            parameter.rpc                = (int)FUNCTIONS.MAGIC_POINT_RECOVERY;
            parameter.rpc_str            = FUNCTIONS.MAGIC_POINT_RECOVERY.ToString();
            parameter.formdata.Add("act", 1);
            parameter.formdata.Add("rpc", parameter.rpc);
            parameter.formdata.Add("seq", getEngine().incrementSeq());
            mSeq++;

			// Nothing is assigned before serialization.
			CJsonSendParamMagicPointRecovery sendParam = new CJsonSendParamMagicPointRecovery();
            string sendparamString = CJSONDataManager.toJSONData<CJsonSendParamMagicPointRecovery>(sendParam);
            onDebugSend((int)FUNCTIONS.MAGIC_POINT_RECOVERY, sendparamString );
            parameter.formdata.Add("param", Base64Encoder.Encode( sendparamString ));

            // データを反映
            foreach( DictionaryEntry entry in parameter.formdata )
            {
                parameter.form.AddField( entry.Key.ToString(), entry.Value.ToString() );
            }

            // Returns the send result for the recovery request.
            return send( parameter );
        }

        // magic_point_recovery_r受信
        public virtual bool recv_magic_point_recovery_r(CJsonRecvParamMagicPointRecoveryR param)
        {
            // Default hook for the recovery reply; returns true.
            return true;
        }

        // player_magic_point_update_r受信
        public virtual bool recv_player_magic_point_update_r(CJsonRecvParamPlayerMagicPointUpdateR param)
        {
            // Hook for magic point update replies; no send method in this class carries that name,
            // and by default it returns true.
            return true;
        }

        // player_magic_point_update_time_update_r受信
        public virtual bool recv_player_magic_point_update_time_update_r(CJsonRecvParamPlayerMagicPointUpdateTimeUpdateR param)
        {
            // Hook for magic point update time replies; returns true unless overridden.
            return true;
        }

        // mpf_ranking_get_listを送る
        public bool send_mpf_ranking_get_list(uint event_id
        ,uint week_id
        ,int ranking_type
        )
        {
            // Forwards the three arguments with isSync true; ranking_type is the only signed int
            // argument among these requests.
            return send_mpf_ranking_get_list_sync(event_id, week_id, ranking_type, true);
        }
    }
}
