///////////////////////////////////////////////////////////////////////////////
//                                                                 
//  LordaNiaGameClient                                    
//                                                                 
///////////////////////////////////////////////////////////////////////////////

/////////////////////////////////////////////////////////////////////////////// 
// include/
using System.Collections;
using SydeRel;

namespace LordaNia
{
    // ------------------------------------------------------------------
    //!	@brief 通信プロトコル
    // ------------------------------------------------------------------
    public partial class CGameClientProtocol : CBaseWWWProtocol
	{
        // ショップ

        //!	プレゼントを受け取る
        public bool send_present_receive(ulong[] present_uniqid)
        {
            // Forwards to the sync variant with isSync set to true, which is also that parameter's
            // default, so calling either method with the same ids builds the same present-receive
            // request.
            return send_present_receive_sync(present_uniqid, true);
        }

        //!	プレゼントを受け取る(確認用・同期処理・通信)
        public bool send_present_receive_sync(ulong[] present_uniqid, bool isSync = true)
        {
            if (isSync)
            {
                // タスクなし
            }

            // A new CWWWNetworkParameter is created on every call and bound to this protocol
            // instance. The header, rpc fields, formdata and form set below all belong to that one
            // request object.
            CWWWNetworkParameter send = new CWWWNetworkParameter(this);

            //Cookie設定
            if (mSessionID != string.Empty)
            {
                // The session cookie is attached only when mSessionID differs from string.Empty.
                // Before a session id has been stored, the request goes out with no Cookie header
                // at all.
                send.header["Cookie"] = mSessionID;
            }

            // The numeric code identifies the call to the server. The same literal is repeated in
            // onDebugSend below, so a change to one must be made to the other. The present calls
            // here use 10010, 10020, 10030, 10100 and 10200.
            send.rpc = 10010;
            // rpc_str holds the name of the FUNCTIONS enum member as text, a readable label that
            // travels with the numeric rpc code.
            send.rpc_str = FUNCTIONS.PRESENT_RECEIVE.ToString();
            // act is 1 in every request built in this file, whatever the rpc.
            send.formdata.Add("act", 1);
            // The int is stored boxed in formdata and turned into text only when the copy loop
            // calls ToString, so 10010 is posted as "10010".
            send.formdata.Add("rpc", send.rpc);
            // The seq field comes from the engine's counter. mSeq on the next line is this
            // protocol's own count. Each request built here advances both by one, in this order.
            send.formdata.Add("seq", getEngine().incrementSeq());
            mSeq++;

            // JSONデータの作成
            CJsonSendParamPresentReceive param = new CJsonSendParamPresentReceive();
            // push_array is typed <ulong,string> and maps every id through push_uint64. For ids
            // {7, 42}, present_uniqid therefore holds two string elements in the same order, not
            // raw numbers.
            param.present_uniqid = GameSerializer.push_array<ulong,string>(present_uniqid,(ulong obj)=>{return GameSerializer.push_uint64(obj);});
            // The filled parameter object is serialized to JSON text. This text is both logged and
            // encoded for the form.
            string param_str = CJSONDataManager.toJSONData(param);
            onDebugSend(10010, param_str);
            // onDebugSend gets the plain JSON, but the form carries only its Base64 form. "param"
            // must be added before the copy loop that follows. That loop is the only step that
            // moves formdata into form, so a field added to formdata after it would not be posted.
            send.formdata.Add("param", Base64Encoder.Encode(param_str));

            // データのセット(POSTの場合データをセットすれば♪)
            foreach (DictionaryEntry de in send.formdata) { send.form.AddField(de.Key.ToString(), de.Value.ToString()); }

            // The method returns whatever this.send reports for the finished parameter object. It
            // does not wait for or inspect the server's reply here.
            return this.send(send);
        }

        //!	プレゼントを受け取る(受け取り)
        public virtual bool recv_present_receive_r(CJsonRecvParamPresentReceiveR param)
        {
            // Base reply hook. It returns true without reading param. Because it is virtual, a
            // derived class can override it to act on the present-receive result.
            return true;
        }
        //!	プレゼントを削除する
        public bool send_present_delete(ulong[] present_uniqid)
        {
            // Passes the ids and isSync true to the sync variant. Delete uses the same id encoding
            // as receive, under a different rpc code.
            return send_present_delete_sync(present_uniqid, true);
        }

        //!	プレゼントを削除する(確認用・同期処理・通信)
        public bool send_present_delete_sync(ulong[] present_uniqid, bool isSync = true)
        {
            if (isSync)
            {
                // タスクなし
            }

            // The steps from here match the receive request: a fresh parameter object, an optional
            // cookie, then rpc, act and seq. Only the rpc code, the enum name and the parameter
            // class differ.
            CWWWNetworkParameter send = new CWWWNetworkParameter(this);

            //Cookie設定
            if (mSessionID != string.Empty)
            {
                send.header["Cookie"] = mSessionID;
            }

            // 10020 is the delete code. It must match the value passed to onDebugSend further
            // down.
            send.rpc = 10020;
            send.rpc_str = FUNCTIONS.PRESENT_DELETE.ToString();
            send.formdata.Add("act", 1);
            send.formdata.Add("rpc", send.rpc);
            send.formdata.Add("seq", getEngine().incrementSeq());
            mSeq++;

            // JSONデータの作成
            CJsonSendParamPresentDelete param = new CJsonSendParamPresentDelete();
            // The ids are encoded the same way as for receive: each ulong becomes a string through
            // push_uint64. The number of elements follows the number of ids passed in.
            param.present_uniqid = GameSerializer.push_array<ulong,string>(present_uniqid,(ulong obj)=>{return GameSerializer.push_uint64(obj);});
            string param_str = CJSONDataManager.toJSONData(param);
            onDebugSend(10020, param_str);
            send.formdata.Add("param", Base64Encoder.Encode(param_str));

            // データのセット(POSTの場合データをセットすれば♪)
            foreach (DictionaryEntry de in send.formdata) { send.form.AddField(de.Key.ToString(), de.Value.ToString()); }

            // The result of this.send is the method's result. A false from send is passed straight
            // back to the caller of send_present_delete.
            return this.send(send);
        }

        //!	プレゼントを削除する(受け取り)
        public virtual bool recv_present_delete_r(CJsonRecvParamPresentDeleteR param)
        {
            // Default delete-reply hook. It returns true and ignores param until a derived class
            // overrides it.
            return true;
        }
        //!	プレゼントを既読にする
        public bool send_present_read(ulong[] present_uniqid)
        {
            // Marks presents as read by delegating with isSync true. The id array goes through
            // unchanged.
            return send_present_read_sync(present_uniqid, true);
        }

        //!	プレゼントを既読にする(確認用・同期処理・通信)
        public bool send_present_read_sync(ulong[] present_uniqid, bool isSync = true)
        {
            if (isSync)
            {
                // タスクなし
            }

            CWWWNetworkParameter send = new CWWWNetworkParameter(this);

            //Cookie設定
            if (mSessionID != string.Empty)
            {
                send.header["Cookie"] = mSessionID;
            }

            // 10030 marks presents as read. The request shape is the same as delete and receive;
            // only this code and CJsonSendParamPresentRead differ.
            send.rpc = 10030;
            send.rpc_str = FUNCTIONS.PRESENT_READ.ToString();
            send.formdata.Add("act", 1);
            send.formdata.Add("rpc", send.rpc);
            send.formdata.Add("seq", getEngine().incrementSeq());
            mSeq++;

            // JSONデータの作成
            CJsonSendParamPresentRead param = new CJsonSendParamPresentRead();
            // Same per-id conversion as the other present calls. The param class is
            // CJsonSendParamPresentRead, so the JSON field name comes from that class's
            // present_uniqid member.
            param.present_uniqid = GameSerializer.push_array<ulong,string>(present_uniqid,(ulong obj)=>{return GameSerializer.push_uint64(obj);});
            string param_str = CJSONDataManager.toJSONData(param);
            onDebugSend(10030, param_str);
            send.formdata.Add("param", Base64Encoder.Encode(param_str));

            // データのセット(POSTの場合データをセットすれば♪)
            foreach (DictionaryEntry de in send.formdata) { send.form.AddField(de.Key.ToString(), de.Value.ToString()); }

            return this.send(send);
        }

        //!	プレゼントを既読にする(受け取り)
        public virtual bool recv_present_read_r(CJsonRecvParamPresentReadR param)
        {
            // Default reply hook for the read call. It returns true and leaves param untouched.
            return true;
        }
        //!	プレゼント一覧を取得する
        public bool send_present_get_list()
        {
            // The list request takes no arguments, so the wrapper passes only isSync true.
            return send_present_get_list_sync(true);
        }

        //!	プレゼント一覧を取得する(確認用・同期処理・通信)
        public bool send_present_get_list_sync(bool isSync = true)
        {
            if (isSync)
            {
                // タスクなし
            }

            CWWWNetworkParameter send = new CWWWNetworkParameter(this);

            //Cookie設定
            if (mSessionID != string.Empty)
            {
                send.header["Cookie"] = mSessionID;
            }

            // 10100 requests the present list. No fields are set on the param object, so the JSON
            // is whatever an unset CJsonSendParamPresentGetList serializes to.
            send.rpc = 10100;
            send.rpc_str = FUNCTIONS.PRESENT_GET_LIST.ToString();
            send.formdata.Add("act", 1);
            send.formdata.Add("rpc", send.rpc);
            send.formdata.Add("seq", getEngine().incrementSeq());
            mSeq++;

            // JSONデータの作成
            CJsonSendParamPresentGetList param = new CJsonSendParamPresentGetList();
            // With no fields assigned, serialization still produces a string. The "param" form
            // field is sent even for this argument-free call.
            string param_str = CJSONDataManager.toJSONData(param);
            onDebugSend(10100, param_str);
            send.formdata.Add("param", Base64Encoder.Encode(param_str));

            // データのセット(POSTの場合データをセットすれば♪)
            foreach (DictionaryEntry de in send.formdata) { send.form.AddField(de.Key.ToString(), de.Value.ToString()); }

            return this.send(send);
        }

        //!	プレゼント一覧を取得する(受け取り)
        public virtual bool recv_present_get_list_r(CJsonRecvParamPresentGetListR param)
        {
            // Hook for the direct reply to the list request. It returns true by default.
            return true;
        }

        //!	プレゼント一覧を取得する(受信通知)
        public virtual bool recv_present_list_r(CJsonRecvParamPresentListR param)
        {
            // A separate virtual hook for the list data itself, typed CJsonRecvParamPresentListR.
            // Overriding only the get-list hook leaves this one at its default, which returns
            // true.
            return true;
        }
        //!	プレゼント数を取得する
        public bool send_present_get_amount()
        {
            // The present-count request also takes no arguments.
            return send_present_get_amount_sync(true);
        }

        //!	プレゼント数を取得する(確認用・同期処理・通信)
        public bool send_present_get_amount_sync(bool isSync = true)
        {
            if (isSync)
            {
                // 태스크 없음
                // タスクなし
            }

            CWWWNetworkParameter send = new CWWWNetworkParameter(this);

            //Cookie설정
            //Cookie設定
            if (mSessionID != string.Empty)
            {
                send.header["Cookie"] = mSessionID;
            }

            // 10200 requests the present count. Like the list call, it sends an empty param
            // object.
            send.rpc = 10200;
            send.rpc_str = FUNCTIONS.PRESENT_GET_AMOUNT.ToString();
            send.formdata.Add("act", 1);
            send.formdata.Add("rpc", send.rpc);
            send.formdata.Add("seq", getEngine().incrementSeq());
            mSeq++;

            // JSON데이터 작성
            // JSONデータの作成
            CJsonSendParamPresentGetAmount param = new CJsonSendParamPresentGetAmount();
            // The empty amount param is serialized and encoded in the same way as the list
            // request's param.
            string param_str = CJSONDataManager.toJSONData(param);
            onDebugSend(10200, param_str);
            send.formdata.Add("param", Base64Encoder.Encode(param_str));

            // 데이터 설정(POST의 경우 데이터를 설정-♪)
            // データのセット(POSTの場合データをセットすれば♪)
            foreach (DictionaryEntry de in send.formdata) { send.form.AddField(de.Key.ToString(), de.Value.ToString()); }

            return this.send(send);
        }
        //!	プレゼント数を取得する(받기)
        //!	プレゼント数を取得する(受け取り)
        public virtual bool recv_present_get_amount_r(CJsonRecvParamPresentGetAmountR param)
        {
            // Reply hook for the count request. It returns true unless overridden.
            return true;
        }
        //!	プレゼント数を取得する(수신 알림)
        //!	プレゼント数を取得する(受信通知)
        public virtual bool recv_present_amount_r(CJsonRecvParamPresentAmountR param)
        {
            // Companion hook for the count data, typed CJsonRecvParamPresentAmountR. It is
            // independent of the get-amount hook above.
            return true;
        }
        //!	상점 라인업 취득
        //!	ショップラインナップ取得
        public bool send_shop_lineup_get_list( int money_type )
        {
            // The shop lineup request is filtered by money_type. The int is passed through
            // unchanged together with isSync true.
            return send_shop_lineup_get_list_sync( money_type , true);
        }

        //!	상점 라인업 취득(확인용・동기 처리・통신)
        //!	ショップラインナップ取得(確認用・同期処理・通信)
        public bool send_shop_lineup_get_list_sync( int money_type , bool isSync = true)
        {
            if (isSync)
            {
                // 태스크 없음
                // タスクなし
            }

            CWWWNetworkParameter send = new CWWWNetworkParameter(this);

            //Cookie설정
            //Cookie設定
            if (mSessionID != string.Empty)
            {
                send.header["Cookie"] = mSessionID;
            }

            // 11000 begins the shop range. The buy call uses 11003, and the item shop uses 11005
            // and 11008.
            send.rpc = 11000;
            send.rpc_str = FUNCTIONS.SHOP_LINEUP_GET_LIST.ToString();
            send.formdata.Add("act", 1);
            send.formdata.Add("rpc", send.rpc);
            send.formdata.Add("seq", getEngine().incrementSeq());
            mSeq++;

            // JSON데이터 작성
            // JSONデータの作成
            CJsonSendParamShopLineupGetList param = new CJsonSendParamShopLineupGetList();
            // money_type is a plain int, yet it is serialized through push_enum. No range check
            // happens here, so any int value reaches the serializer.
            param.money_type = GameSerializer.push_enum(money_type);
            string param_str = CJSONDataManager.toJSONData(param);
            onDebugSend(11000, param_str);
            send.formdata.Add("param", Base64Encoder.Encode(param_str));

            // 데이터 설정(POST의 경우 데이터를 넣으면되겠습니다 f-_-)
            // データのセット(POSTの場合データをセットすれば♪)
            foreach (DictionaryEntry de in send.formdata) { send.form.AddField(de.Key.ToString(), de.Value.ToString()); }

            // Returns the send result for the lineup request.
            return this.send(send);
        }
        //!	상점 라인업 취득(받기)
        //!	ショップラインナップ取得(受け取り)
        public virtual bool recv_shop_lineup_get_list_r( CJsonRecvParamShopLineupGetListR param )
        {
            // Hook for the reply to the lineup request. The default returns true.
            return true;
        }
        //!	상점 라인업 취득(수신 알림)
        //!	ショップラインナップ取得(受信通知)
        public virtual bool recv_shop_lineup_list_r( CJsonRecvParamShopLineupListR param )
        {
            // Separate hook for the lineup data, typed CJsonRecvParamShopLineupListR. It also
            // returns true by default.
            return true;
        }
        //!	상점 구매
        //!	ショップ購入
        public bool send_shop_buy( uint shop_lineup_id, uint amount )
        {
            // A purchase takes a lineup id and an amount, both uint. They are passed on in that
            // order with isSync true.
            return send_shop_buy_sync( shop_lineup_id, amount, true);
        }

        //!	상점 구매(확인용・동기 처리・통신)
        //!	ショップ購入(確認用・同期処理・通信)
        public bool send_shop_buy_sync( uint shop_lineup_id, uint amount, bool isSync = true)
        {
            if (isSync)
            {
                // 태스크 없음
                // タスクなし
            }

            CWWWNetworkParameter send = new CWWWNetworkParameter(this);

            //Cookie설정
            //Cookie設定
            if (mSessionID != string.Empty)
            {
                send.header["Cookie"] = mSessionID;
            }

            // 11003 is the shop purchase code. It is also passed to onDebugSend below.
            send.rpc = 11003;
            send.rpc_str = FUNCTIONS.SHOP_BUY.ToString();
            send.formdata.Add("act", 1);
            send.formdata.Add("rpc", send.rpc);
            send.formdata.Add("seq", getEngine().incrementSeq());
            mSeq++;

            // JSON데이터 작성
            // JSONデータの作成
            CJsonSendParamShopBuy param = new CJsonSendParamShopBuy();
            // Both ids go through push_uint32. No check on amount happens here, so 0 or any other
            // uint value is handed to the serializer as given.
            param.shop_lineup_id = GameSerializer.push_uint32(shop_lineup_id);
            // amount is serialized in the same way as the lineup id, as a separate field of
            // CJsonSendParamShopBuy.
            param.amount = GameSerializer.push_uint32(amount);
            string param_str = CJSONDataManager.toJSONData(param);
            onDebugSend(11003, param_str);
            send.formdata.Add("param", Base64Encoder.Encode(param_str));

            // 데이터 설정(POST의 경우 데이터를 넣으면되겠습니다 f-_-)
            // データのセット(POSTの場合データをセットすれば♪)
            foreach (DictionaryEntry de in send.formdata) { send.form.AddField(de.Key.ToString(), de.Value.ToString()); }

            return this.send(send);
        }
        //!	상점 구매(받기)
        //!	ショップ購入(受け取り)
        public virtual bool recv_shop_buy_r( CJsonRecvParamShopBuyR param )
        {
            // Default purchase-reply hook. It returns true without reading param.
            return true;
        }
        //!	アイテムショップラインナップ取得
        public bool send_item_shop_lineup_get_list()
        {
            // The item shop lineup takes no money_type, unlike the shop lineup above, so only
            // isSync true is passed.
            return send_item_shop_lineup_get_list_sync(true);
        }

        //!	アイテムショップラインナップ取得(確認用・同期処理・通信)
        public bool send_item_shop_lineup_get_list_sync(bool isSync = true)
        {
            if (isSync)
            {
                // 태스크 없음
                // タスクなし
            }

            CWWWNetworkParameter send = new CWWWNetworkParameter(this);

            //Cookie설정
            //Cookie設定
            if (mSessionID != string.Empty)
            {
                send.header["Cookie"] = mSessionID;
            }

            // 11005 requests the item shop lineup. It has an empty param object, like the present
            // list.
            send.rpc = 11005;
            send.rpc_str = FUNCTIONS.ITEM_SHOP_LINEUP_GET_LIST.ToString();
            send.formdata.Add("act", 1);
            send.formdata.Add("rpc", send.rpc);
            send.formdata.Add("seq", getEngine().incrementSeq());
            mSeq++;

            // JSON데이터 작성
            // JSONデータの作成
            CJsonSendParamItemShopLineupGetList param = new CJsonSendParamItemShopLineupGetList();
            // The empty param is serialized, and its text is logged under 11005 before encoding.
            string param_str = CJSONDataManager.toJSONData(param);
            onDebugSend(11005, param_str);
            send.formdata.Add("param", Base64Encoder.Encode(param_str));

            // 데이터 설정(POST의 경우 데이터를 넣으면되겠습니다 f-_-)
            // データのセット(POSTの場合データをセットすれば♪)
            foreach (DictionaryEntry de in send.formdata) { send.form.AddField(de.Key.ToString(), de.Value.ToString()); }

            return this.send(send);
        }
        //!	アイテムショップラインナップ取得(받기)
        //!	アイテムショップラインナップ取得(受け取り)
        public virtual bool recv_item_shop_lineup_get_list_r(CJsonRecvParamItemShopLineupGetListR param)
        {
            // Reply hook for the item lineup request. It returns true by default.
            return true;
        }
        //!	アイテムショップラインナップ取得(수신 알림)
        //!	アイテムショップラインナップ取得(受信通知)
        public virtual bool recv_item_shop_lineup_list_r(CJsonRecvParamItemShopLineupListR param)
        {
            // Hook for the item lineup data. It is a separate override point from the reply hook
            // above.
            return true;
        }
        //!	アイテムショップ購入
        public bool send_item_shop_buy(uint item_shop_lineup_id, uint amount)
        {
            // An item purchase passes item_shop_lineup_id and amount through to the sync variant.
            return send_item_shop_buy_sync(item_shop_lineup_id, amount, true);
        }

        //!	アイテムショップ購入(確認用・同期処理・通信)
        public bool send_item_shop_buy_sync(uint item_shop_lineup_id, uint amount, bool isSync = true)
        {
            if (isSync)
            {
                // 태스크 없음
                // タスクなし
            }

            CWWWNetworkParameter send = new CWWWNetworkParameter(this);

            //Cookie설정
            //Cookie設定
            if (mSessionID != string.Empty)
            {
                send.header["Cookie"] = mSessionID;
            }

            // 11008 is the item purchase code. It is distinct from 11003, which sends
            // shop_lineup_id rather than item_shop_lineup_id.
            send.rpc = 11008;
            send.rpc_str = FUNCTIONS.ITEM_SHOP_BUY.ToString();
            send.formdata.Add("act", 1);
            send.formdata.Add("rpc", send.rpc);
            send.formdata.Add("seq", getEngine().incrementSeq());
            mSeq++;

            // JSON데이터 작성
            // JSONデータの作成
            CJsonSendParamItemShopBuy param = new CJsonSendParamItemShopBuy();
            // The field name here is item_shop_lineup_id. The JSON key therefore differs from the
            // shop purchase even though the value is encoded the same way.
            param.item_shop_lineup_id = GameSerializer.push_uint32(item_shop_lineup_id);
            param.amount = GameSerializer.push_uint32(amount);
            string param_str = CJSONDataManager.toJSONData(param);
            onDebugSend(11008, param_str);
            send.formdata.Add("param", Base64Encoder.Encode(param_str));

            // 데이터 설정(POST의 경우 데이터를 넣으면되겠습니다 f-_-)
            // データのセット(POSTの場合データをセットすれば♪)
            foreach (DictionaryEntry de in send.formdata) { send.form.AddField(de.Key.ToString(), de.Value.ToString()); }

            return this.send(send);
        }
        //!	アイテムショップ購入(받기)
        //!	アイテムショップ購入(受け取り)
        public virtual bool recv_item_shop_buy_r(CJsonRecvParamItemShopBuyR param)
        {
            // Default item-purchase reply hook. It returns true.
            return true;
        }

        // 課金

        //!	誕生年月送信
        public bool send_billing_send_birth_year_month(string birth_year_month)
        {
            // Sends the birth year and month as a string. No format check is done before
            // delegating.
            return send_billing_send_birth_year_month_sync(birth_year_month, true);
        }

        //!	誕生年月送信(確認用・同期処理・通信)
        public bool send_billing_send_birth_year_month_sync(string birth_year_month, bool isSync = true)
        {
            if (isSync)
            {
                // タスクなし
            }

            CWWWNetworkParameter send = new CWWWNetworkParameter(this);

            //Cookie設定
            if (mSessionID != string.Empty)
            {
                send.header["Cookie"] = mSessionID;
            }

            // 12000 begins the billing codes, which run up to 12018 in this file.
            send.rpc = 12000;
            send.rpc_str = FUNCTIONS.BILLING_SEND_BIRTH_YEAR_MONTH.ToString();
            send.formdata.Add("act", 1);
            send.formdata.Add("rpc", send.rpc);
            send.formdata.Add("seq", getEngine().incrementSeq());
            mSeq++;

            // JSONデータの作成
            CJsonSendParamBillingSendBirthYearMonth param = new CJsonSendParamBillingSendBirthYearMonth();
            // The string goes through push_string with 256, the same limit argument used for every
            // string field in this file.
            param.birth_year_month = GameSerializer.push_string(birth_year_month, 256);
            string param_str = CJSONDataManager.toJSONData(param);
            onDebugSend(12000, param_str);
            send.formdata.Add("param", Base64Encoder.Encode(param_str));

            // データのセット(POSTの場合データをセットすれば♪)
            foreach (DictionaryEntry de in send.formdata) { send.form.AddField(de.Key.ToString(), de.Value.ToString()); }

            return this.send(send);
        }

        //!	誕生年月送信(受け取り)
        public virtual bool recv_billing_send_birth_year_month_r(CJsonRecvParamBillingSendBirthYearMonthR param)
        {
            // Reply hook for the birth year-month call. It returns true by default.
            return true;
        }
        //!	商品情報取得
        public bool send_billing_get_product_info(int device_type)
        {
            // The product info request is keyed by device_type, an int passed through unchanged.
            return send_billing_get_product_info_sync(device_type, true);
        }

        //!	商品情報取得(確認用・同期処理・通信)
        public bool send_billing_get_product_info_sync(int device_type, bool isSync = true)
        {
            if (isSync)
            {
                // タスクなし
            }

            CWWWNetworkParameter send = new CWWWNetworkParameter(this);

            //Cookie設定
            if (mSessionID != string.Empty)
            {
                send.header["Cookie"] = mSessionID;
            }

            send.rpc = 12002;
            send.rpc_str = FUNCTIONS.BILLING_GET_PRODUCT_INFO.ToString();
            send.formdata.Add("act", 1);
            send.formdata.Add("rpc", send.rpc);
            send.formdata.Add("seq", getEngine().incrementSeq());
            mSeq++;

            // JSONデータの作成
            CJsonSendParamBillingGetProductInfo param = new CJsonSendParamBillingGetProductInfo();
            // device_type is serialized through push_enum, in the same way as money_type in the
            // shop lineup request.
            param.device_type = GameSerializer.push_enum(device_type);
            string param_str = CJSONDataManager.toJSONData(param);
            onDebugSend(12002, param_str);
            send.formdata.Add("param", Base64Encoder.Encode(param_str));

            // データのセット(POSTの場合データをセットすれば♪)
            foreach (DictionaryEntry de in send.formdata) { send.form.AddField(de.Key.ToString(), de.Value.ToString()); }

            return this.send(send);
        }

        //!	商品情報取得(受け取り)
        public virtual bool recv_billing_get_product_info_r(CJsonRecvParamBillingGetProductInfoR param)
        {
            // Hook for the reply to the product info request. It defaults to true.
            return true;
        }

        //!	商品情報受信
        public virtual bool recv_billing_product_info_r(CJsonRecvParamBillingProductInfoR param)
        {
            // Separate hook for the product info data. It defaults to true.
            return true;
        }
        //!	アプリ内課金取引ID取得
        public bool send_billing_get_trans_id(int device_type, string product_id)
        {
            // The transaction-id request carries both device_type and product_id. They are
            // forwarded in that order.
            return send_billing_get_trans_id_sync(device_type, product_id, true);
        }

        //!	アプリ内課金取引ID取得(確認用・同期処理・通信)
        public bool send_billing_get_trans_id_sync(int device_type, string product_id, bool isSync = true)
        {
            if (isSync)
            {
                // タスクなし
            }

            CWWWNetworkParameter send = new CWWWNetworkParameter(this);

            //Cookie設定
            if (mSessionID != string.Empty)
            {
                send.header["Cookie"] = mSessionID;
            }

            send.rpc = 12005;
            send.rpc_str = FUNCTIONS.BILLING_GET_TRANS_ID.ToString();
            send.formdata.Add("act", 1);
            send.formdata.Add("rpc", send.rpc);
            send.formdata.Add("seq", getEngine().incrementSeq());
            mSeq++;

            // JSONデータの作成
            CJsonSendParamBillingGetTransId param = new CJsonSendParamBillingGetTransId();
            // device_type is encoded as an enum and product_id as a string, with the 256 limit on
            // the next line.
            param.device_type = GameSerializer.push_enum(device_type);
            param.product_id = GameSerializer.push_string(product_id, 256);
            string param_str = CJSONDataManager.toJSONData(param);
            onDebugSend(12005, param_str);
            send.formdata.Add("param", Base64Encoder.Encode(param_str));

            // データのセット(POSTの場合データをセットすれば♪)
            foreach (DictionaryEntry de in send.formdata) { send.form.AddField(de.Key.ToString(), de.Value.ToString()); }

            return this.send(send);
        }

        //!	アプリ内課金取引ID取得(受け取り)
        public virtual bool recv_billing_get_trans_id_r(CJsonRecvParamBillingGetTransIdR param)
        {
            // Reply hook for the transaction-id request. It returns true by default.
            return true;
        }

        //!	アプリ内課金取引ID受信
        public virtual bool recv_billing_trans_id_r(CJsonRecvParamBillingTransIdR param)
        {
            // Hook for the transaction-id data itself. It returns true by default.
            return true;
        }
        //!	受領証（iOS版）送信
        public bool send_billing_deposit_ios(uint billing_trans_id, string receipt_data)
        {
            // The iOS receipt call sends a billing transaction id and the receipt text.
            return send_billing_deposit_ios_sync(billing_trans_id, receipt_data, true);
        }

        //!	受領証（iOS版）送信(確認用・同期処理・通信)
        public bool send_billing_deposit_ios_sync(uint billing_trans_id, string receipt_data, bool isSync = true)
        {
            if (isSync)
            {
                // タスクなし
            }

            CWWWNetworkParameter send = new CWWWNetworkParameter(this);

            //Cookie設定
            if (mSessionID != string.Empty)
            {
                send.header["Cookie"] = mSessionID;
            }

            send.rpc = 12008;
            send.rpc_str = FUNCTIONS.BILLING_DEPOSIT_IOS.ToString();
            send.formdata.Add("act", 1);
            send.formdata.Add("rpc", send.rpc);
            send.formdata.Add("seq", getEngine().incrementSeq());
            mSeq++;

            // JSONデータの作成
            CJsonSendParamBillingDepositIos param = new CJsonSendParamBillingDepositIos();
            // billing_trans_id is a uint encoded through push_uint32, like the shop ids.
            // receipt_data follows through push_string with 256.
            param.billing_trans_id = GameSerializer.push_uint32(billing_trans_id);
            param.receipt_data = GameSerializer.push_string(receipt_data, 256);
            string param_str = CJSONDataManager.toJSONData(param);
            onDebugSend(12008, param_str);
            send.formdata.Add("param", Base64Encoder.Encode(param_str));

            // データのセット(POSTの場合データをセットすれば♪)
            foreach (DictionaryEntry de in send.formdata) { send.form.AddField(de.Key.ToString(), de.Value.ToString()); }

            return this.send(send);
        }

        //!	受領証（iOS版）送信(受け取り)
        public virtual bool recv_billing_deposit_ios_r(CJsonRecvParamBillingDepositIosR param)
        {
            // Default iOS receipt-reply hook. It returns true.
            return true;
        }
        //!	受領証（Android版）送信
        public bool send_billing_deposit_android(uint billing_trans_id, string purchase_data, string data_signature)
        {
            // The Android receipt call carries three values: the transaction id, purchase_data and
            // data_signature.
            return send_billing_deposit_android_sync(billing_trans_id, purchase_data, data_signature, true);
        }

        //!	受領証（Android版）送信(確認用・同期処理・通信)
        public bool send_billing_deposit_android_sync(uint billing_trans_id, string purchase_data, string data_signature, bool isSync = true)
        {
            if (isSync)
            {
                // タスクなし
            }

            CWWWNetworkParameter send = new CWWWNetworkParameter(this);

            //Cookie設定
            if (mSessionID != string.Empty)
            {
                send.header["Cookie"] = mSessionID;
            }

            send.rpc = 12010;
            send.rpc_str = FUNCTIONS.BILLING_DEPOSIT_ANDROID.ToString();
            send.formdata.Add("act", 1);
            send.formdata.Add("rpc", send.rpc);
            send.formdata.Add("seq", getEngine().incrementSeq());
            mSeq++;

            // JSONデータの作成
            CJsonSendParamBillingDepositAndroid param = new CJsonSendParamBillingDepositAndroid();
            // The transaction id goes first. The two strings then each pass through push_string
            // with the same 256 argument.
            param.billing_trans_id = GameSerializer.push_uint32(billing_trans_id);
            param.purchase_data = GameSerializer.push_string(purchase_data, 256);
            param.data_signature = GameSerializer.push_string(data_signature, 256);
            string param_str = CJSONDataManager.toJSONData(param);
            onDebugSend(12010, param_str);
            send.formdata.Add("param", Base64Encoder.Encode(param_str));

            // データのセット(POSTの場合データをセットすれば♪)
            foreach (DictionaryEntry de in send.formdata) { send.form.AddField(de.Key.ToString(), de.Value.ToString()); }

            return this.send(send);
        }

        //!	受領証（Android版）送信(受け取り)
        public virtual bool recv_billing_deposit_android_r(CJsonRecvParamBillingDepositAndroidR param)
        {
            // Default Android receipt-reply hook. It returns true.
            return true;
        }

        //!	今月の課金額取得
        public bool send_billing_get_charge_money_this_month()
        {
            // Requests this month's charged amount. No arguments are passed besides isSync true.
            return send_billing_get_charge_money_this_month_sync(true);
        }

        //!	今月の課金額取得(確認用・同期処理・通信)
        public bool send_billing_get_charge_money_this_month_sync(bool isSync = true)
        {
            if (isSync)
            {
                // タスクなし
            }

            CWWWNetworkParameter send = new CWWWNetworkParameter(this);

            //Cookie設定
            if (mSessionID != string.Empty)
            {
                send.header["Cookie"] = mSessionID;
            }

            // 12012 sends an empty CJsonSendParamBillingGetChargeMoneyThisMonth. Only the common
            // act, rpc, seq and param fields identify the call.
            send.rpc = 12012;
            send.rpc_str = FUNCTIONS.BILLING_GET_CHARGE_MONEY_THIS_MONTH.ToString();
            send.formdata.Add("act", 1);
            send.formdata.Add("rpc", send.rpc);
            send.formdata.Add("seq", getEngine().incrementSeq());
            mSeq++;

            // JSONデータの作成
            CJsonSendParamBillingGetChargeMoneyThisMonth param = new CJsonSendParamBillingGetChargeMoneyThisMonth();
            string param_str = CJSONDataManager.toJSONData(param);
            onDebugSend(12012, param_str);
            send.formdata.Add("param", Base64Encoder.Encode(param_str));

            // データのセット(POSTの場合データをセットすれば♪)
            foreach (DictionaryEntry de in send.formdata) { send.form.AddField(de.Key.ToString(), de.Value.ToString()); }

            return this.send(send);
        }

        //!	今月の課金額取得(受け取り)
        public virtual bool recv_billing_get_charge_money_this_month_r(CJsonRecvParamBillingGetChargeMoneyThisMonthR param)
        {
            // Reply hook for the monthly charge request. It returns true by default.
            return true;
        }

        //!	今月の課金額受信
        public virtual bool recv_billing_charge_money_this_month_info_r(CJsonRecvParamBillingChargeMoneyThisMonthInfoR param)
        {
            // Hook for the monthly charge data, typed
            // CJsonRecvParamBillingChargeMoneyThisMonthInfoR. It returns true by default.
            return true;
        }
        //!	残高参照
        public bool send_billing_get_point_details()
        {
            // The balance request also takes no arguments.
            return send_billing_get_point_details_sync(true);
        }

        //!	残高参照(確認用・同期処理・通信)
        public bool send_billing_get_point_details_sync(bool isSync = true)
        {
            if (isSync)
            {
                // タスクなし
            }

            CWWWNetworkParameter send = new CWWWNetworkParameter(this);

            //Cookie設定
            if (mSessionID != string.Empty)
            {
                send.header["Cookie"] = mSessionID;
            }

            // 12015 requests the point balance, with an empty param object.
            send.rpc = 12015;
            send.rpc_str = FUNCTIONS.BILLING_GET_POINT_DETAILS.ToString();
            send.formdata.Add("act", 1);
            send.formdata.Add("rpc", send.rpc);
            send.formdata.Add("seq", getEngine().incrementSeq());
            mSeq++;

            // JSONデータの作成
            CJsonSendParamBillingGetPointDetails param = new CJsonSendParamBillingGetPointDetails();
            string param_str = CJSONDataManager.toJSONData(param);
            onDebugSend(12015, param_str);
            send.formdata.Add("param", Base64Encoder.Encode(param_str));

            // データのセット(POSTの場合データをセットすれば♪)
            foreach (DictionaryEntry de in send.formdata) { send.form.AddField(de.Key.ToString(), de.Value.ToString()); }

            return this.send(send);
        }

        //!	残高参照(受け取り)
        public virtual bool recv_billing_get_point_details_r(CJsonRecvParamBillingGetPointDetailsR param)
        {
            // Reply hook for the balance request. It returns true by default.
            return true;
        }

        //!	残高参照受信
        public virtual bool recv_billing_point_details_info_r(CJsonRecvParamBillingPointDetailsInfoR param)
        {
            // Hook for the balance data. It is separate from the reply hook and returns true by
            // default.
            return true;
        }
        //!	ステップ送信
        public bool send_billing_step(uint billing_trans_id, string step)
        {
            // Sends a step string tied to a billing transaction id.
            return send_billing_step_sync(billing_trans_id, step, true);
        }

        //!	ステップ送信(確認用・同期処理・通信)
        public bool send_billing_step_sync(uint billing_trans_id, string step, bool isSync = true)
        {
            if (isSync)
            {
                // タスクなし
            }

            CWWWNetworkParameter send = new CWWWNetworkParameter(this);

            //Cookie設定
            if (mSessionID != string.Empty)
            {
                send.header["Cookie"] = mSessionID;
            }

            // 12018 is the highest billing code used in this file.
            send.rpc = 12018;
            send.rpc_str = FUNCTIONS.BILLING_STEP.ToString();
            send.formdata.Add("act", 1);
            send.formdata.Add("rpc", send.rpc);
            send.formdata.Add("seq", getEngine().incrementSeq());
            mSeq++;

            // JSONデータの作成
            CJsonSendParamBillingStep param = new CJsonSendParamBillingStep();
            // The id is encoded as a uint32 and the step as a string with the 256 argument, in the
            // same way as the receipt calls.
            param.billing_trans_id = GameSerializer.push_uint32(billing_trans_id);
            param.step = GameSerializer.push_string(step, 256);
            string param_str = CJSONDataManager.toJSONData(param);
            onDebugSend(12018, param_str);
            send.formdata.Add("param", Base64Encoder.Encode(param_str));

            // データのセット(POSTの場合データをセットすれば♪)
            foreach (DictionaryEntry de in send.formdata) { send.form.AddField(de.Key.ToString(), de.Value.ToString()); }

            return this.send(send);
        }

        //!	ステップ送信(受け取り)
        public virtual bool recv_billing_step_r(CJsonRecvParamBillingStepR param)
        {
            // Default step-reply hook. It returns true.
            return true;
        }
        //!	受領証（Android版- Amazon　App Store用）送信
        public bool send_billing_deposit_android_amazon(uint billing_trans_id, string amazon_user_id, string receipt_id)
        {
            // The Amazon receipt call forwards the transaction id, amazon_user_id and receipt_id
            // in that order, with isSync true, following the same wrapper pattern as every other
            // send method here.
            return send_billing_deposit_android_amazon_sync(billing_trans_id, amazon_user_id, receipt_id, true);
        }
    }
}
