/*
 * Builds and posts the unit, quest and player requests of the game client, and declares reply
 * handlers that subclasses can override. Each plain send method forwards to its _sync variant with
 * isSync set to true and returns that variant's result. Each _sync variant fills a fresh
 * CWWWNetworkParameter: an optional Cookie header, the rpc code and name, the act, rpc and seq
 * fields, and the JSON arguments stored Base64-encoded under param. It then copies the fields into
 * the form and hands the parameter to send. The shared state is mSessionID, the engine's sequence
 * counter and this object's mSeq, and both counters advance once per request. Every recv handler
 * here ignores its argument and returns true.
 */
using UnityEngine;

using SydeRel;

namespace LordaNia {
    public partial class CGameClientProtocol : CBaseWWWProtocol
    {
                /// <summary>
                /// Base handler for the unit locked update data. It never reads param and always
                /// returns true, so any real processing has to come from an override.
                /// </summary>
                public virtual bool recv_unit_locked_update_r( CGameClientProtocol.CJsonRecvParamUnitLockedUpdateR param )
                {
                        return true;
                }

                /// <summary>
                /// Entry point for equipping items on a unit. It forwards the unit id and the item
                /// id list to send_unit_equip_update_sync with isSync true and passes back that
                /// method's result, which is the value returned by send.
                /// </summary>
                public bool send_unit_equip_update( ulong unit_uniqid, ulong[] item_uniqid_list )
                {
                        return send_unit_equip_update_sync( unit_uniqid, item_uniqid_list, true );
                }

                public bool send_unit_equip_update_sync( ulong unit_uniqid, ulong[] item_uniqid_list, bool isSync )
                {
                        if ( isSync ) {
                        }

                        // A new parameter object is built for every call and given this protocol
                        // instance. Every later step in the method writes into it before it
                        // reaches send.
                        CWWWNetworkParameter param = new CWWWNetworkParameter( this );

                        // The Cookie header is set only when mSessionID is not the empty string.
                        // With an empty session ID the request goes out with no Cookie header
                        // instead of an empty one. The header value is the session ID string
                        // exactly as stored.
                        if ( this.mSessionID != string.Empty ) {
                                param.header[ "Cookie" ] = this.mSessionID;
                        }

                        // The FUNCTIONS member gives both values. Cast to int, it is the code
                        // placed in the rpc form field. Its ToString is the member name, so
                        // rpc_str becomes "UNIT_EQUIP_UPDATE". Using a different member here
                        // changes which server function is addressed, while the layout of the body
                        // stays the same.
                        param.rpc = ( int )LordaNia.CGameClientProtocol.FUNCTIONS.UNIT_EQUIP_UPDATE;
                        param.rpc_str = LordaNia.CGameClientProtocol.FUNCTIONS.UNIT_EQUIP_UPDATE.ToString();
                        // act is the constant 1 in every request built here. The fields are added
                        // with Add on the dictionary-like formdata, so each key is written once
                        // per parameter object and the three header fields precede param.
                        param.formdata.Add( "act", 1 );
                        param.formdata.Add( "rpc", param.rpc );
                        // seq takes the value returned by the engine's incrementSeq, and the next
                        // line separately advances this object's mSeq. Only the engine's value is
                        // written into the form.
                        param.formdata.Add( "seq", getEngine().incrementSeq() );
                        ++this.mSeq;

                        // Holds the arguments that toJSONData serializes below. Each 64-bit id is
                        // stored as the result of GameSerializer.push_uint64 rather than as a raw
                        // ulong.
                        CGameClientProtocol.CJsonSendParamUnitEquipUpdate args_root = new CGameClientProtocol.CJsonSendParamUnitEquipUpdate();
                        args_root.unit_uniqid = GameSerializer.push_uint64( unit_uniqid );
                        // The lambda converts one ulong into a string with push_uint64, and
                        // push_array<ulong,string> applies it to the elements of item_uniqid_list.
                        // The equipped item ids therefore reach the JSON in the same converted
                        // form as the unit id.
                        args_root.item_uniqid_list = GameSerializer.push_array<ulong,string>( item_uniqid_list, ( ulong obj ) => {
                                return GameSerializer.push_uint64( obj );
                        } );

                        // Serialization reads the finished argument object, so every assignment to
                        // args_root has to come before this line.
                        string jsonArgs = CJSONDataManager.toJSONData<CGameClientProtocol.CJsonSendParamUnitEquipUpdate>( args_root );
                        // onDebugSend gets the rpc code and the plain JSON before encoding, so
                        // debug output shows readable arguments rather than the Base64 text that
                        // is actually posted.
                        onDebugSend( ( int )LordaNia.CGameClientProtocol.FUNCTIONS.UNIT_EQUIP_UPDATE, jsonArgs );
                        // The JSON is Base64-encoded and stored under the param key. This has to
                        // happen before the copy loop, because only entries already in formdata
                        // are transferred to the form.
                        param.formdata.Add( "param", Base64Encoder.Encode( jsonArgs ) );

                        // Moves each formdata entry into param.form as a text field. Keys and
                        // values both go through ToString, so act 1 becomes "1", the int rpc code
                        // becomes its decimal digits, and param is already text.
                        foreach ( System.Collections.DictionaryEntry data in param.formdata ) {
                                param.form.AddField( data.Key.ToString(), data.Value.ToString() );
                        }

                        // The method's result is whatever send returns for the fully assembled
                        // parameter. Nothing in this method inspects that value.
                        return send( param );
                }

                /// <summary>
                /// Default handler for the equip update reply. It returns true without touching
                /// param.
                /// </summary>
                public virtual bool recv_unit_equip_update_r( CGameClientProtocol.CJsonRecvParamUnitEquipUpdateR param )
                {
                        return true;
                }

                /// <summary>
                /// Hook for equip slot update data. The base version accepts any argument,
                /// including null, because it never dereferences it.
                /// </summary>
                public virtual bool recv_unit_equip_slot_update_r( CGameClientProtocol.CJsonRecvParamUnitEquipSlotUpdateR param )
                {
                        return true;
                }

                /// <summary>
                /// Shorthand that calls send_unit_view_detail_sync for one unit with isSync true
                /// and returns its result unchanged.
                /// </summary>
                public bool send_unit_view_detail( ulong unit_uniqid )
                {
                        return send_unit_view_detail_sync( unit_uniqid, true );
                }

                public bool send_unit_view_detail_sync( ulong unit_uniqid, bool isSync )
                {
                        if ( isSync ) {
                        }

                        CWWWNetworkParameter param = new CWWWNetworkParameter( this );

                        // As in every request in this class, an empty session ID means no Cookie
                        // header is sent.
                        if ( this.mSessionID != string.Empty ) {
                                param.header[ "Cookie" ] = this.mSessionID;
                        }

                        // UNIT_VIEW_DETAIL supplies the int code for the rpc field, and its name
                        // "UNIT_VIEW_DETAIL" is kept in rpc_str.
                        param.rpc = ( int )LordaNia.CGameClientProtocol.FUNCTIONS.UNIT_VIEW_DETAIL;
                        param.rpc_str = LordaNia.CGameClientProtocol.FUNCTIONS.UNIT_VIEW_DETAIL.ToString();
                        param.formdata.Add( "act", 1 );
                        param.formdata.Add( "rpc", param.rpc );
                        param.formdata.Add( "seq", getEngine().incrementSeq() );
                        ++this.mSeq;

                        CGameClientProtocol.CJsonSendParamUnitViewDetail args_root = new CGameClientProtocol.CJsonSendParamUnitViewDetail();
                        // Only unit_uniqid is assigned on this argument object. It is converted
                        // with push_uint64, like every 64-bit id in these requests.
                        args_root.unit_uniqid = GameSerializer.push_uint64( unit_uniqid );

                        string jsonArgs = CJSONDataManager.toJSONData<CGameClientProtocol.CJsonSendParamUnitViewDetail>( args_root );
                        onDebugSend( ( int )LordaNia.CGameClientProtocol.FUNCTIONS.UNIT_VIEW_DETAIL, jsonArgs );
                        // The encoded arguments join formdata after act, rpc and seq and before
                        // the loop that builds the form.
                        param.formdata.Add( "param", Base64Encoder.Encode( jsonArgs ) );

                        foreach ( System.Collections.DictionaryEntry data in param.formdata ) {
                                param.form.AddField( data.Key.ToString(), data.Value.ToString() );
                        }

                        // Returns send's result for the view detail request.
                        return send( param );
                }

                /// <summary>
                /// Default reply handler for the view detail request. It keeps no state and returns
                /// true.
                /// </summary>
                public virtual bool recv_unit_view_detail_r( CGameClientProtocol.CJsonRecvParamUnitViewDetailR param )
                {
                        return true;
                }

                /// <summary>
                /// Forwards a base unit and its material units to send_unit_combine_strength_sync
                /// with isSync true.
                /// </summary>
                public bool send_unit_combine_strength( ulong base_unit_uniqid, ulong[] material_unit_uniqid )
                {
                        return send_unit_combine_strength_sync( base_unit_uniqid, material_unit_uniqid, true );
                }

                public bool send_unit_combine_strength_sync( ulong base_unit_uniqid, ulong[] material_unit_uniqid, bool isSync )
                {
                        if ( isSync ) {
                        }

                        CWWWNetworkParameter param = new CWWWNetworkParameter( this );

                        if ( this.mSessionID != string.Empty ) {
                                param.header[ "Cookie" ] = this.mSessionID;
                        }

                        // UNIT_COMBINE_STRENGTH selects the server function. Its int value goes
                        // into the rpc form field, and rpc_str keeps the member name.
                        param.rpc = ( int )LordaNia.CGameClientProtocol.FUNCTIONS.UNIT_COMBINE_STRENGTH;
                        param.rpc_str = LordaNia.CGameClientProtocol.FUNCTIONS.UNIT_COMBINE_STRENGTH.ToString();
                        param.formdata.Add( "act", 1 );
                        param.formdata.Add( "rpc", param.rpc );
                        param.formdata.Add( "seq", getEngine().incrementSeq() );
                        ++this.mSeq;

                        CGameClientProtocol.CJsonSendParamUnitCombineStrength args_root = new CGameClientProtocol.CJsonSendParamUnitCombineStrength();
                        // The base unit is a single converted id, while the materials are an
                        // array. One call therefore carries one base unit and however many
                        // material ids the caller passes in.
                        args_root.base_unit_uniqid = GameSerializer.push_uint64( base_unit_uniqid );
                        // This is the per-element converter given to push_array. It turns each
                        // material id into a string through push_uint64, the same conversion used
                        // for the base unit.
                        args_root.material_unit_uniqid = GameSerializer.push_array<ulong,string>( material_unit_uniqid, ( ulong obj ) => {
                                return GameSerializer.push_uint64( obj );
                        } );

                        string jsonArgs = CJSONDataManager.toJSONData<CGameClientProtocol.CJsonSendParamUnitCombineStrength>( args_root );
                        // The debug hook sees the combine arguments as plain JSON, after
                        // serialization and before the Base64 step.
                        onDebugSend( ( int )LordaNia.CGameClientProtocol.FUNCTIONS.UNIT_COMBINE_STRENGTH, jsonArgs );
                        param.formdata.Add( "param", Base64Encoder.Encode( jsonArgs ) );

                        foreach ( System.Collections.DictionaryEntry data in param.formdata ) {
                                param.form.AddField( data.Key.ToString(), data.Value.ToString() );
                        }

                        return send( param );
                }

                /// <summary>
                /// Base handler for the strength combine reply. It returns true unconditionally.
                /// </summary>
                public virtual bool recv_unit_combine_strength_r( CGameClientProtocol.CJsonRecvParamUnitCombineStrengthR param )
                {
                        return true;
                }

                /// <summary>
                /// Separate hook for the success type data of strength combining. Like the other
                /// handlers, its base version only returns true.
                /// </summary>
                public virtual bool recv_unit_combine_strength_success_type_r( CGameClientProtocol.CJsonRecvParamUnitCombineStrengthSuccessTypeR param )
                {
                        return true;
                }

                /// <summary>
                /// Sends an evolve request for a single unit by forwarding to the _sync variant
                /// with isSync true.
                /// </summary>
                public bool send_unit_combine_evolve( ulong unit_uniqid )
                {
                        return send_unit_combine_evolve_sync( unit_uniqid, true );
                }

                public bool send_unit_combine_evolve_sync( ulong unit_uniqid, bool isSync )
                {
                        if ( isSync ) {
                        }

                        CWWWNetworkParameter param = new CWWWNetworkParameter( this );

                        if ( this.mSessionID != string.Empty ) {
                                param.header[ "Cookie" ] = this.mSessionID;
                        }

                        // UNIT_COMBINE_EVOLVE drives both rpc and rpc_str. The form layout is
                        // identical to the other requests, so this enum member is what
                        // distinguishes the request.
                        param.rpc = ( int )LordaNia.CGameClientProtocol.FUNCTIONS.UNIT_COMBINE_EVOLVE;
                        param.rpc_str = LordaNia.CGameClientProtocol.FUNCTIONS.UNIT_COMBINE_EVOLVE.ToString();
                        param.formdata.Add( "act", 1 );
                        param.formdata.Add( "rpc", param.rpc );
                        param.formdata.Add( "seq", getEngine().incrementSeq() );
                        ++this.mSeq;

                        CGameClientProtocol.CJsonSendParamUnitCombineEvolve args_root = new CGameClientProtocol.CJsonSendParamUnitCombineEvolve();
                        // Only the unit id is assigned, and no material list is set for evolving.
                        args_root.unit_uniqid = GameSerializer.push_uint64( unit_uniqid );

                        string jsonArgs = CJSONDataManager.toJSONData<CGameClientProtocol.CJsonSendParamUnitCombineEvolve>( args_root );
                        onDebugSend( ( int )LordaNia.CGameClientProtocol.FUNCTIONS.UNIT_COMBINE_EVOLVE, jsonArgs );
                        param.formdata.Add( "param", Base64Encoder.Encode( jsonArgs ) );

                        foreach ( System.Collections.DictionaryEntry data in param.formdata ) {
                                param.form.AddField( data.Key.ToString(), data.Value.ToString() );
                        }

                        // The request's success as reported by send is passed straight back to the
                        // caller.
                        return send( param );
                }

                /// <summary>
                /// Default evolve reply handler. It returns true and has no side effects.
                /// </summary>
                public virtual bool recv_unit_combine_evolve_r( CGameClientProtocol.CJsonRecvParamUnitCombineEvolveR param )
                {
                        return true;
                }

                /// <summary>
                /// Sells a batch of units by forwarding the id array to send_unit_sell_sync with
                /// isSync true.
                /// </summary>
                public bool send_unit_sell( ulong[] unit_uniqid )
                {
                        return send_unit_sell_sync( unit_uniqid, true );
                }

                public bool send_unit_sell_sync( ulong[] unit_uniqid, bool isSync )
                {
                        if ( isSync ) {
                        }

                        CWWWNetworkParameter param = new CWWWNetworkParameter( this );

                        if ( this.mSessionID != string.Empty ) {
                                param.header[ "Cookie" ] = this.mSessionID;
                        }

                        // UNIT_SELL provides the rpc code and the name stored in rpc_str.
                        param.rpc = ( int )LordaNia.CGameClientProtocol.FUNCTIONS.UNIT_SELL;
                        param.rpc_str = LordaNia.CGameClientProtocol.FUNCTIONS.UNIT_SELL.ToString();
                        param.formdata.Add( "act", 1 );
                        param.formdata.Add( "rpc", param.rpc );
                        param.formdata.Add( "seq", getEngine().incrementSeq() );
                        ++this.mSeq;

                        CGameClientProtocol.CJsonSendParamUnitSell args_root = new CGameClientProtocol.CJsonSendParamUnitSell();
                        // The sell arguments consist only of the id array, converted element by
                        // element with push_uint64. All the listed units go to the server in one
                        // request rather than one request per unit.
                        args_root.unit_uniqid = GameSerializer.push_array<ulong,string>( unit_uniqid, ( ulong obj ) => {
                                return GameSerializer.push_uint64( obj );
                        } );

                        string jsonArgs = CJSONDataManager.toJSONData<CGameClientProtocol.CJsonSendParamUnitSell>( args_root );
                        onDebugSend( ( int )LordaNia.CGameClientProtocol.FUNCTIONS.UNIT_SELL, jsonArgs );
                        // The encoded sell list is stored under param, ready for the copy into the
                        // form.
                        param.formdata.Add( "param", Base64Encoder.Encode( jsonArgs ) );

                        foreach ( System.Collections.DictionaryEntry data in param.formdata ) {
                                param.form.AddField( data.Key.ToString(), data.Value.ToString() );
                        }

                        return send( param );
                }

                /// <summary>
                /// Base sell reply handler. It returns true.
                /// </summary>
                public virtual bool recv_unit_sell_r( CGameClientProtocol.CJsonRecvParamUnitSellR param )
                {
                        return true;
                }

                /// <summary>
                /// Hook for unit book insert data. The base class ignores the argument and returns
                /// true.
                /// </summary>
                public virtual bool recv_unit_book_insert_r( CGameClientProtocol.CJsonRecvParamUnitBookInsertR param )
                {
                        return true;
                }

                /// <summary>
                /// Quest check request with no arguments. It calls send_quest_check_sync with
                /// isSync true.
                /// </summary>
                public bool send_quest_check()
                {
                        return send_quest_check_sync( true );
                }

                public bool send_quest_check_sync( bool isSync )
                {
                        if ( isSync ) {
                        }

                        CWWWNetworkParameter param = new CWWWNetworkParameter( this );

                        if ( this.mSessionID != string.Empty ) {
                                param.header[ "Cookie" ] = this.mSessionID;
                        }

                        // QUEST_CHECK sets the rpc code and the name "QUEST_CHECK".
                        param.rpc = ( int )LordaNia.CGameClientProtocol.FUNCTIONS.QUEST_CHECK;
                        param.rpc_str = LordaNia.CGameClientProtocol.FUNCTIONS.QUEST_CHECK.ToString();
                        param.formdata.Add( "act", 1 );
                        param.formdata.Add( "rpc", param.rpc );
                        param.formdata.Add( "seq", getEngine().incrementSeq() );
                        ++this.mSeq;

                        // The argument object is created but none of its fields are assigned. The
                        // posted param is therefore the Base64 form of whatever toJSONData
                        // produces for a default CJsonSendParamQuestCheck, and the param field is
                        // still present in the form.
                        CGameClientProtocol.CJsonSendParamQuestCheck args_root = new CGameClientProtocol.CJsonSendParamQuestCheck();

                        string jsonArgs = CJSONDataManager.toJSONData<CGameClientProtocol.CJsonSendParamQuestCheck>( args_root );
                        onDebugSend( ( int )LordaNia.CGameClientProtocol.FUNCTIONS.QUEST_CHECK, jsonArgs );
                        param.formdata.Add( "param", Base64Encoder.Encode( jsonArgs ) );

                        foreach ( System.Collections.DictionaryEntry data in param.formdata ) {
                                param.form.AddField( data.Key.ToString(), data.Value.ToString() );
                        }

                        // As elsewhere, the boolean from send is the only result. Any reply data
                        // arrives through the recv handlers.
                        return send( param );
                }

                /// <summary>
                /// Default handler for the quest check reply. It returns true.
                /// </summary>
                public virtual bool recv_quest_check_r( CGameClientProtocol.CJsonRecvParamQuestCheckR param )
                {
                        return true;
                }

                /// <summary>
                /// Hook for quest obtain ratio data. The base version ignores param and returns
                /// true.
                /// </summary>
                public virtual bool recv_quest_obtain_ratio_r( CGameClientProtocol.CJsonRecvParamQuestObtainRatioR param )
                {
                        return true;
                }

                /// <summary>
                /// Hook for quest occur data. The base version returns true and does nothing else.
                /// </summary>
                public virtual bool recv_quest_occur_r( CGameClientProtocol.CJsonRecvParamQuestOccurR param )
                {
                        return true;
                }

                /// <summary>
                /// Takes a quest id, a team index and the rental player ids, and forwards them to
                /// send_quest_receive_sync with isSync true.
                /// </summary>
                public bool send_quest_receive( uint quest_id, uint team_idx, ulong[] rental_player_uniqid )
                {
                        return send_quest_receive_sync( quest_id, team_idx, rental_player_uniqid, true );
                }

                public bool send_quest_receive_sync( uint quest_id, uint team_idx, ulong[] rental_player_uniqid, bool isSync )
                {
                        if ( isSync ) {
                        }

                        CWWWNetworkParameter param = new CWWWNetworkParameter( this );

                        if ( this.mSessionID != string.Empty ) {
                                param.header[ "Cookie" ] = this.mSessionID;
                        }

                        // QUEST_RECEIVE provides the code for the rpc field and the name kept in
                        // rpc_str.
                        param.rpc = ( int )LordaNia.CGameClientProtocol.FUNCTIONS.QUEST_RECEIVE;
                        param.rpc_str = LordaNia.CGameClientProtocol.FUNCTIONS.QUEST_RECEIVE.ToString();
                        param.formdata.Add( "act", 1 );
                        param.formdata.Add( "rpc", param.rpc );
                        param.formdata.Add( "seq", getEngine().incrementSeq() );
                        ++this.mSeq;

                        CGameClientProtocol.CJsonSendParamQuestReceive args_root = new CGameClientProtocol.CJsonSendParamQuestReceive();
                        // quest_id and the following team_idx are 32-bit values converted with
                        // push_uint32. The player ids below are 64-bit and go through push_uint64
                        // instead.
                        args_root.quest_id = GameSerializer.push_uint32( quest_id );
                        args_root.team_idx = GameSerializer.push_uint32( team_idx );
                        // rental_player_uniqid is handed to push_array as received, and each of
                        // its elements is converted by the same push_uint64 lambda used for the
                        // unit id lists.
                        args_root.rental_player_uniqid = GameSerializer.push_array<ulong,string>( rental_player_uniqid, ( ulong obj ) => {
                                return GameSerializer.push_uint64( obj );
                        } );

                        string jsonArgs = CJSONDataManager.toJSONData<CGameClientProtocol.CJsonSendParamQuestReceive>( args_root );
                        onDebugSend( ( int )LordaNia.CGameClientProtocol.FUNCTIONS.QUEST_RECEIVE, jsonArgs );
                        param.formdata.Add( "param", Base64Encoder.Encode( jsonArgs ) );

                        foreach ( System.Collections.DictionaryEntry data in param.formdata ) {
                                param.form.AddField( data.Key.ToString(), data.Value.ToString() );
                        }

                        return send( param );
                }

                /// <summary>
                /// Default quest receive reply handler. It always returns true.
                /// </summary>
                public virtual bool recv_quest_receive_r( CGameClientProtocol.CJsonRecvParamQuestReceiveR param )
                {
                        return true;
                }

                /// <summary>
                /// Retires the given quest through send_quest_retire_sync with isSync true.
                /// </summary>
                public bool send_quest_retire( uint quest_id )
                {
                        return send_quest_retire_sync( quest_id, true );
                }

                public bool send_quest_retire_sync( uint quest_id, bool isSync )
                {
                        if ( isSync ) {
                        }

                        CWWWNetworkParameter param = new CWWWNetworkParameter( this );

                        if ( this.mSessionID != string.Empty ) {
                                param.header[ "Cookie" ] = this.mSessionID;
                        }

                        // QUEST_RETIRE sets rpc and rpc_str for this request.
                        param.rpc = ( int )LordaNia.CGameClientProtocol.FUNCTIONS.QUEST_RETIRE;
                        param.rpc_str = LordaNia.CGameClientProtocol.FUNCTIONS.QUEST_RETIRE.ToString();
                        param.formdata.Add( "act", 1 );
                        param.formdata.Add( "rpc", param.rpc );
                        param.formdata.Add( "seq", getEngine().incrementSeq() );
                        ++this.mSeq;

                        CGameClientProtocol.CJsonSendParamQuestRetire args_root = new CGameClientProtocol.CJsonSendParamQuestRetire();
                        // The quest id is the only argument, converted with push_uint32.
                        args_root.quest_id = GameSerializer.push_uint32( quest_id );

                        string jsonArgs = CJSONDataManager.toJSONData<CGameClientProtocol.CJsonSendParamQuestRetire>( args_root );
                        onDebugSend( ( int )LordaNia.CGameClientProtocol.FUNCTIONS.QUEST_RETIRE, jsonArgs );
                        param.formdata.Add( "param", Base64Encoder.Encode( jsonArgs ) );

                        foreach ( System.Collections.DictionaryEntry data in param.formdata ) {
                                param.form.AddField( data.Key.ToString(), data.Value.ToString() );
                        }

                        return send( param );
                }

                /// <summary>
                /// Base handler for the retire reply. It returns true.
                /// </summary>
                public virtual bool recv_quest_retire_r( CGameClientProtocol.CJsonRecvParamQuestRetireR param )
                {
                        return true;
                }

                /// <summary>
                /// Reports a cleared quest with its score and battle log, forwarding all three to
                /// send_quest_clear_sync with isSync true.
                /// </summary>
                public bool send_quest_clear( uint quest_id, uint score, string battle_log )
                {
                        return send_quest_clear_sync( quest_id, score, battle_log, true );
                }

                public bool send_quest_clear_sync( uint quest_id, uint score, string battle_log, bool isSync )
                {
                        if ( isSync ) {
                        }

                        CWWWNetworkParameter param = new CWWWNetworkParameter( this );

                        if ( this.mSessionID != string.Empty ) {
                                param.header[ "Cookie" ] = this.mSessionID;
                        }

                        // QUEST_CLEAR selects the server function for this request.
                        param.rpc = ( int )LordaNia.CGameClientProtocol.FUNCTIONS.QUEST_CLEAR;
                        param.rpc_str = LordaNia.CGameClientProtocol.FUNCTIONS.QUEST_CLEAR.ToString();
                        param.formdata.Add( "act", 1 );
                        param.formdata.Add( "rpc", param.rpc );
                        param.formdata.Add( "seq", getEngine().incrementSeq() );
                        ++this.mSeq;

                        CGameClientProtocol.CJsonSendParamQuestClear args_root = new CGameClientProtocol.CJsonSendParamQuestClear();
                        args_root.quest_id = GameSerializer.push_uint32( quest_id );
                        // score is converted with push_uint32, the same conversion used for
                        // quest_id.
                        args_root.score = GameSerializer.push_uint32( score );
                        // battle_log is passed to push_string with 4000 as the second argument.
                        // The player name requests use 256 in the same position.
                        args_root.battle_log = GameSerializer.push_string( battle_log, 4000 );

                        string jsonArgs = CJSONDataManager.toJSONData<CGameClientProtocol.CJsonSendParamQuestClear>( args_root );
                        onDebugSend( ( int )LordaNia.CGameClientProtocol.FUNCTIONS.QUEST_CLEAR, jsonArgs );
                        // The battle log is inside the JSON, so it is Base64-encoded together with
                        // the other arguments. This method applies no separate encoding to it.
                        param.formdata.Add( "param", Base64Encoder.Encode( jsonArgs ) );

                        foreach ( System.Collections.DictionaryEntry data in param.formdata ) {
                                param.form.AddField( data.Key.ToString(), data.Value.ToString() );
                        }

                        return send( param );
                }

                /// <summary>
                /// Default quest clear reply handler. It returns true.
                /// </summary>
                public virtual bool recv_quest_clear_r( CGameClientProtocol.CJsonRecvParamQuestClearR param )
                {
                        return true;
                }

                /// <summary>
                /// Continue request for one quest. It forwards to send_quest_continue_sync with
                /// isSync true.
                /// </summary>
                public bool send_quest_continue( uint quest_id )
                {
                        return send_quest_continue_sync( quest_id, true );
                }

                public bool send_quest_continue_sync( uint quest_id, bool isSync )
                {
                        if ( isSync ) {
                        }

                        CWWWNetworkParameter param = new CWWWNetworkParameter( this );

                        if ( this.mSessionID != string.Empty ) {
                                param.header[ "Cookie" ] = this.mSessionID;
                        }

                        // QUEST_CONTINUE provides both the rpc code and its name string.
                        param.rpc = ( int )LordaNia.CGameClientProtocol.FUNCTIONS.QUEST_CONTINUE;
                        param.rpc_str = LordaNia.CGameClientProtocol.FUNCTIONS.QUEST_CONTINUE.ToString();
                        param.formdata.Add( "act", 1 );
                        param.formdata.Add( "rpc", param.rpc );
                        param.formdata.Add( "seq", getEngine().incrementSeq() );
                        ++this.mSeq;

                        CGameClientProtocol.CJsonSendParamQuestContinue args_root = new CGameClientProtocol.CJsonSendParamQuestContinue();
                        // Only quest_id is sent, converted with push_uint32.
                        args_root.quest_id = GameSerializer.push_uint32( quest_id );

                        string jsonArgs = CJSONDataManager.toJSONData<CGameClientProtocol.CJsonSendParamQuestContinue>( args_root );
                        onDebugSend( ( int )LordaNia.CGameClientProtocol.FUNCTIONS.QUEST_CONTINUE, jsonArgs );
                        param.formdata.Add( "param", Base64Encoder.Encode( jsonArgs ) );

                        foreach ( System.Collections.DictionaryEntry data in param.formdata ) {
                                param.form.AddField( data.Key.ToString(), data.Value.ToString() );
                        }

                        return send( param );
                }

                /// <summary>
                /// Base continue reply handler. It returns true.
                /// </summary>
                public virtual bool recv_quest_continue_r( CGameClientProtocol.CJsonRecvParamQuestContinueR param )
                {
                        return true;
                }

                /// <summary>
                /// Hook for quest status update data. The base version only returns true.
                /// </summary>
                public virtual bool recv_quest_status_update_r( CGameClientProtocol.CJsonRecvParamQuestStatusUpdateR param )
                {
                        return true;
                }

                /// <summary>
                /// Hook for quest remove data. It returns true without reading param.
                /// </summary>
                public virtual bool recv_quest_remove_r( CGameClientProtocol.CJsonRecvParamQuestRemoveR param )
                {
                        return true;
                }

                /// <summary>
                /// Hook for quest info update data. The base version returns true.
                /// </summary>
                public virtual bool recv_quest_info_update_r( CGameClientProtocol.CJsonRecvParamQuestInfoUpdateR param )
                {
                        return true;
                }

                /// <summary>
                /// Hook for quest star amount update data. Overrides supply any handling, and the
                /// base version returns true.
                /// </summary>
                public virtual bool recv_quest_star_amount_update_r( CGameClientProtocol.CJsonRecvParamQuestStarAmountUpdateR param )
                {
                        return true;
                }

                /// <summary>
                /// Hook for quest result info. The base version returns true.
                /// </summary>
                public virtual bool recv_quest_result_info_r( CGameClientProtocol.CJsonRecvParamQuestResultInfoR param )
                {
                        return true;
                }

                /// <summary>
                /// Hook for quest rental unit info. It returns true and keeps nothing.
                /// </summary>
                public virtual bool recv_quest_rental_unit_info_r( CGameClientProtocol.CJsonRecvParamQuestRentalUnitInfoR param )
                {
                        return true;
                }

                /// <summary>
                /// Requests the ranking of one quest through send_quest_ranking_get_sync with
                /// isSync true.
                /// </summary>
                public bool send_quest_ranking_get( uint quest_id )
                {
                        return send_quest_ranking_get_sync( quest_id, true );
                }

                public bool send_quest_ranking_get_sync( uint quest_id, bool isSync )
                {
                        if ( isSync ) {
                        }

                        CWWWNetworkParameter param = new CWWWNetworkParameter( this );

                        if ( this.mSessionID != string.Empty ) {
                                param.header[ "Cookie" ] = this.mSessionID;
                        }

                        // QUEST_RANKING_GET is used for rpc and rpc_str.
                        param.rpc = ( int )LordaNia.CGameClientProtocol.FUNCTIONS.QUEST_RANKING_GET;
                        param.rpc_str = LordaNia.CGameClientProtocol.FUNCTIONS.QUEST_RANKING_GET.ToString();
                        param.formdata.Add( "act", 1 );
                        param.formdata.Add( "rpc", param.rpc );
                        param.formdata.Add( "seq", getEngine().incrementSeq() );
                        ++this.mSeq;

                        CGameClientProtocol.CJsonSendParamQuestRankingGet args_root = new CGameClientProtocol.CJsonSendParamQuestRankingGet();
                        // The ranking is requested by quest id alone, converted with push_uint32.
                        args_root.quest_id = GameSerializer.push_uint32( quest_id );

                        string jsonArgs = CJSONDataManager.toJSONData<CGameClientProtocol.CJsonSendParamQuestRankingGet>( args_root );
                        onDebugSend( ( int )LordaNia.CGameClientProtocol.FUNCTIONS.QUEST_RANKING_GET, jsonArgs );
                        param.formdata.Add( "param", Base64Encoder.Encode( jsonArgs ) );

                        foreach ( System.Collections.DictionaryEntry data in param.formdata ) {
                                param.form.AddField( data.Key.ToString(), data.Value.ToString() );
                        }

                        return send( param );
                }

                /// <summary>
                /// Default ranking reply handler. It returns true.
                /// </summary>
                public virtual bool recv_quest_ranking_get_r( CGameClientProtocol.CJsonRecvParamQuestRankingGetR param )
                {
                        return true;
                }

                /// <summary>
                /// Hook for ranking info data. The base version returns true.
                /// </summary>
                public virtual bool recv_quest_ranking_get_info_r( CGameClientProtocol.CJsonRecvParamQuestRankingGetInfoR param )
                {
                        return true;
                }

                /// <summary>
                /// Requests the friend ranking of one quest with isSync true.
                /// </summary>
                public bool send_quest_friend_ranking_get( uint quest_id )
                {
                        return send_quest_friend_ranking_get_sync( quest_id, true );
                }

                public bool send_quest_friend_ranking_get_sync( uint quest_id, bool isSync )
                {
                        if ( isSync ) {
                        }

                        CWWWNetworkParameter param = new CWWWNetworkParameter( this );

                        if ( this.mSessionID != string.Empty ) {
                                param.header[ "Cookie" ] = this.mSessionID;
                        }

                        // QUEST_FRIEND_RANKING_GET is the only difference from the plain ranking
                        // request. The arguments and form layout match, so the server tells the
                        // two apart by the rpc field.
                        param.rpc = ( int )LordaNia.CGameClientProtocol.FUNCTIONS.QUEST_FRIEND_RANKING_GET;
                        param.rpc_str = LordaNia.CGameClientProtocol.FUNCTIONS.QUEST_FRIEND_RANKING_GET.ToString();
                        param.formdata.Add( "act", 1 );
                        param.formdata.Add( "rpc", param.rpc );
                        param.formdata.Add( "seq", getEngine().incrementSeq() );
                        ++this.mSeq;

                        CGameClientProtocol.CJsonSendParamQuestFriendRankingGet args_root = new CGameClientProtocol.CJsonSendParamQuestFriendRankingGet();
                        // Same single quest id argument as the plain ranking request.
                        args_root.quest_id = GameSerializer.push_uint32( quest_id );

                        string jsonArgs = CJSONDataManager.toJSONData<CGameClientProtocol.CJsonSendParamQuestFriendRankingGet>( args_root );
                        onDebugSend( ( int )LordaNia.CGameClientProtocol.FUNCTIONS.QUEST_FRIEND_RANKING_GET, jsonArgs );
                        param.formdata.Add( "param", Base64Encoder.Encode( jsonArgs ) );

                        foreach ( System.Collections.DictionaryEntry data in param.formdata ) {
                                param.form.AddField( data.Key.ToString(), data.Value.ToString() );
                        }

                        return send( param );
                }

                /// <summary>
                /// Default friend ranking reply handler. It returns true.
                /// </summary>
                public virtual bool recv_quest_friend_ranking_get_r( CGameClientProtocol.CJsonRecvParamQuestFriendRankingGetR param )
                {
                        return true;
                }

                /// <summary>
                /// Hook for friend ranking info data. The base version returns true.
                /// </summary>
                public virtual bool recv_quest_friend_ranking_get_info_r( CGameClientProtocol.CJsonRecvParamQuestFriendRankingGetInfoR param )
                {
                        return true;
                }

                /// <summary>
                /// Creates a player with a name and an initial unit id, forwarding both to
                /// send_player_insert_sync with isSync true.
                /// </summary>
                public bool send_player_insert( string name, uint initial_unit_id )
                {
                        return send_player_insert_sync( name, initial_unit_id, true );
                }

                public bool send_player_insert_sync( string name, uint initial_unit_id, bool isSync )
                {
                        if ( isSync ) {
                        }

                        CWWWNetworkParameter param = new CWWWNetworkParameter( this );

                        if ( this.mSessionID != string.Empty ) {
                                param.header[ "Cookie" ] = this.mSessionID;
                        }

                        // PLAYER_INSERT sets the rpc code and its name.
                        param.rpc = ( int )LordaNia.CGameClientProtocol.FUNCTIONS.PLAYER_INSERT;
                        param.rpc_str = LordaNia.CGameClientProtocol.FUNCTIONS.PLAYER_INSERT.ToString();
                        param.formdata.Add( "act", 1 );
                        param.formdata.Add( "rpc", param.rpc );
                        param.formdata.Add( "seq", getEngine().incrementSeq() );
                        ++this.mSeq;

                        CGameClientProtocol.CJsonSendParamPlayerInsert args_root = new CGameClientProtocol.CJsonSendParamPlayerInsert();
                        // name goes through push_string with 256 as the second argument.
                        // initial_unit_id is a 32-bit value converted on the next line with
                        // push_uint32.
                        args_root.name = GameSerializer.push_string( name, 256 );
                        args_root.initial_unit_id = GameSerializer.push_uint32( initial_unit_id );

                        string jsonArgs = CJSONDataManager.toJSONData<CGameClientProtocol.CJsonSendParamPlayerInsert>( args_root );
                        onDebugSend( ( int )LordaNia.CGameClientProtocol.FUNCTIONS.PLAYER_INSERT, jsonArgs );
                        param.formdata.Add( "param", Base64Encoder.Encode( jsonArgs ) );

                        foreach ( System.Collections.DictionaryEntry data in param.formdata ) {
                                param.form.AddField( data.Key.ToString(), data.Value.ToString() );
                        }

                        return send( param );
                }

                /// <summary>
                /// Base player insert reply handler. It returns true.
                /// </summary>
                public virtual bool recv_player_insert_r( CGameClientProtocol.CJsonRecvParamPlayerInsertR param )
                {
                        return true;
                }

                /// <summary>
                /// Hook for player info data. It returns true without reading param.
                /// </summary>
                public virtual bool recv_player_info_r( CGameClientProtocol.CJsonRecvParamPlayerInfoR param )
                {
                        return true;
                }

                /// <summary>
                /// Renames the player by forwarding the new name to send_player_name_update_sync
                /// with isSync true.
                /// </summary>
                public bool send_player_name_update( string name )
                {
                        return send_player_name_update_sync( name, true );
                }

                public bool send_player_name_update_sync( string name, bool isSync )
                {
                        if ( isSync ) {
                        }

                        CWWWNetworkParameter param = new CWWWNetworkParameter( this );

                        if ( this.mSessionID != string.Empty ) {
                                param.header[ "Cookie" ] = this.mSessionID;
                        }

                        // PLAYER_NAME_UPDATE selects the server function for this request.
                        param.rpc = ( int )LordaNia.CGameClientProtocol.FUNCTIONS.PLAYER_NAME_UPDATE;
                        param.rpc_str = LordaNia.CGameClientProtocol.FUNCTIONS.PLAYER_NAME_UPDATE.ToString();
                        param.formdata.Add( "act", 1 );
                        param.formdata.Add( "rpc", param.rpc );
                        param.formdata.Add( "seq", getEngine().incrementSeq() );
                        ++this.mSeq;

                        CGameClientProtocol.CJsonSendParamPlayerNameUpdate args_root = new CGameClientProtocol.CJsonSendParamPlayerNameUpdate();
                        // The name is converted with push_string and 256, exactly as in the name
                        // check request.
                        args_root.name = GameSerializer.push_string( name, 256 );

                        string jsonArgs = CJSONDataManager.toJSONData<CGameClientProtocol.CJsonSendParamPlayerNameUpdate>( args_root );
                        onDebugSend( ( int )LordaNia.CGameClientProtocol.FUNCTIONS.PLAYER_NAME_UPDATE, jsonArgs );
                        param.formdata.Add( "param", Base64Encoder.Encode( jsonArgs ) );

                        foreach ( System.Collections.DictionaryEntry data in param.formdata ) {
                                param.form.AddField( data.Key.ToString(), data.Value.ToString() );
                        }

                        return send( param );
                }

                /// <summary>
                /// Default name update reply handler. It returns true.
                /// </summary>
                public virtual bool recv_player_name_update_r( CGameClientProtocol.CJsonRecvParamPlayerNameUpdateR param )
                {
                        return true;
                }

                /// <summary>
                /// Checks a candidate name through send_player_name_check_sync with isSync true.
                /// </summary>
                public bool send_player_name_check( string name )
                {
                        return send_player_name_check_sync( name, true );
                }

                public bool send_player_name_check_sync( string name, bool isSync )
                {
                        if ( isSync ) {
                        }

                        CWWWNetworkParameter param = new CWWWNetworkParameter( this );

                        if ( this.mSessionID != string.Empty ) {
                                param.header[ "Cookie" ] = this.mSessionID;
                        }

                        // The arguments match the name update request, so PLAYER_NAME_CHECK in rpc
                        // is what separates a check from an actual rename.
                        param.rpc = ( int )LordaNia.CGameClientProtocol.FUNCTIONS.PLAYER_NAME_CHECK;
                        param.rpc_str = LordaNia.CGameClientProtocol.FUNCTIONS.PLAYER_NAME_CHECK.ToString();
                        param.formdata.Add( "act", 1 );
                        param.formdata.Add( "rpc", param.rpc );
                        param.formdata.Add( "seq", getEngine().incrementSeq() );
                        ++this.mSeq;

                        CGameClientProtocol.CJsonSendParamPlayerNameCheck args_root = new CGameClientProtocol.CJsonSendParamPlayerNameCheck();
                        // Same name conversion as the update request, using push_string with 256.
                        args_root.name = GameSerializer.push_string( name, 256 );

                        string jsonArgs = CJSONDataManager.toJSONData<CGameClientProtocol.CJsonSendParamPlayerNameCheck>( args_root );
                        onDebugSend( ( int )LordaNia.CGameClientProtocol.FUNCTIONS.PLAYER_NAME_CHECK, jsonArgs );
                        param.formdata.Add( "param", Base64Encoder.Encode( jsonArgs ) );

                        foreach ( System.Collections.DictionaryEntry data in param.formdata ) {
                                param.form.AddField( data.Key.ToString(), data.Value.ToString() );
                        }

                        return send( param );
                }

                /// <summary>
                /// Base name check reply handler. It returns true.
                /// </summary>
                public virtual bool recv_player_name_check_r( CGameClientProtocol.CJsonRecvParamPlayerNameCheckR param )
                {
                        return true;
                }

                /// <summary>
                /// Hook for player level updates. The base version returns true.
                /// </summary>
                public virtual bool recv_player_level_update_r( CGameClientProtocol.CJsonRecvParamPlayerLevelUpdateR param )
                {
                        return true;
                }

                /// <summary>
                /// Hook for player experience updates. It returns true.
                /// </summary>
                public virtual bool recv_player_exp_update_r( CGameClientProtocol.CJsonRecvParamPlayerExpUpdateR param )
                {
                        return true;
                }

                /// <summary>
                /// Hook for stamina updates. The base version ignores param.
                /// </summary>
                public virtual bool recv_player_stamina_update_r( CGameClientProtocol.CJsonRecvParamPlayerStaminaUpdateR param )
                {
                        return true;
                }

                /// <summary>
                /// Hook for stamina update time changes. It returns true.
                /// </summary>
                public virtual bool recv_player_stamina_update_time_update_r( CGameClientProtocol.CJsonRecvParamPlayerStaminaUpdateTimeUpdateR param )
                {
                        return true;
                }

                /// <summary>
                /// Hook for cost updates. The base version returns true.
                /// </summary>
                public virtual bool recv_player_cost_update_r( CGameClientProtocol.CJsonRecvParamPlayerCostUpdateR param )
                {
                        return true;
                }

                /// <summary>
                /// Hook for max friend updates. It returns true.
                /// </summary>
                public virtual bool recv_player_max_friend_update_r( CGameClientProtocol.CJsonRecvParamPlayerMaxFriendUpdateR param )
                {
                        return true;
                }

                /// <summary>
                /// Hook for money updates. The base version returns true.
                /// </summary>
                public virtual bool recv_player_money_update_r( CGameClientProtocol.CJsonRecvParamPlayerMoneyUpdateR param )
                {
                        return true;
                }

                /// <summary>
                /// Hook for point updates. It returns true without reading param.
                /// </summary>
                public virtual bool recv_player_point_update_r( CGameClientProtocol.CJsonRecvParamPlayerPointUpdateR param )
                {
                        return true;
                }

                /// <summary>
                /// Hook for max unit updates. It returns true.
                /// </summary>
                public virtual bool recv_player_max_unit_update_r( CGameClientProtocol.CJsonRecvParamPlayerMaxUnitUpdateR param )
                {
                        return true;
                }

                /// <summary>
                /// Hook for max item updates. It returns true.
                /// </summary>
                public virtual bool recv_player_max_item_update_r( CGameClientProtocol.CJsonRecvParamPlayerMaxItemUpdateR param )
                {
                        return true;
                }

                /// <summary>
                /// Hook for guild union updates. The base version returns true.
                /// </summary>
                public virtual bool recv_player_guild_union_update_r( CGameClientProtocol.CJsonRecvParamPlayerGuildUnionUpdateR param )
                {
                        return true;
                }

                /// <summary>
                /// Hook for player flag updates. It returns true.
                /// </summary>
                public virtual bool recv_player_flag_update_r( CGameClientProtocol.CJsonRecvParamPlayerFlagUpdateR param )
                {
                        return true;
                }

                /// <summary>
                /// Hook for main team index updates. It returns true.
                /// </summary>
                public virtual bool recv_player_main_team_idx_update_r( CGameClientProtocol.CJsonRecvParamPlayerMainTeamIdxUpdateR param )
                {
                        return true;
                }

                /// <summary>
                /// Hook for raid point updates. The base version returns true.
                /// </summary>
                public virtual bool recv_player_raid_point_update_r( CGameClientProtocol.CJsonRecvParamPlayerRaidPointUpdateR param )
                {
                        return true;
                }

                /// <summary>
                /// Hook for raid point update time changes. It returns true.
                /// </summary>
                public virtual bool recv_player_raid_point_update_time_update_r( CGameClientProtocol.CJsonRecvParamPlayerRaidPointUpdateTimeUpdateR param )
                {
                        return true;
                }

                /// <summary>
                /// Takes no arguments. It forwards to send_player_get_rental_sync with isSync true
                /// and returns that method's result.
                /// </summary>
                public bool send_player_get_rental()
                {
                        return send_player_get_rental_sync( true );
                }
    }
}
