/*
 * Builds the client's session and account requests to the game server as HTTP form posts, and
 * declares overridable hooks for their replies. Each public send_X method passes isSync as true to
 * send_X_sync, which creates a CWWWNetworkParameter, adds the stored session ID as a Cookie header
 * when it is not empty, and records the rpc number and its enum name. It then fills formdata with
 * act, rpc, seq and the Base64-encoded JSON of a request object, copies those entries into the
 * form and returns the result of send. The URL and session ID are state that callers set through
 * the setters and that every request reads. Warning 0108, about members hiding inherited members,
 * is switched off for this file.
 */
#pragma warning disable 0108
using System.Collections;
using UnityEngine;
using SydeRel;

namespace LordaNia
{
	public partial class CGameClientProtocol : CBaseWWWProtocol
	{
		/// <summary>
		/// Default accepts any incoming rpc and JSON by returning true; a subclass can override it
		/// to inspect or reject a reply before it is handled.
		/// </summary>
		public virtual bool recvPrepare(int rpc, string jsonparam) { return true; }
		/// <summary>
		/// Empty debug hook that receives raw data with its network parameter; nothing in this file
		/// calls it.
		/// </summary>
		public virtual void onDebugRecv1(string data, CWWWNetworkParameter current) { }
		/// <summary>
		/// Empty debug hook that receives an rpc number with its JSON; nothing in this file calls
		/// it.
		/// </summary>
		public virtual void onDebugRecv2(int rpc, string jsonparam) { }
		/// <summary>
		/// Each send method calls this with the rpc number and the JSON before Base64 encoding, so
		/// an override sees readable request text.
		/// </summary>
		public virtual void onDebugSend(int rpc, string jsonparam) { }

		/// <summary>
		/// Returns whatever URL was last passed to setEntryPoint, so setEntryPoint must run before
		/// any request is sent.
		/// </summary>
		public override string getEntryPoint() { return mUrl; }
		public void setEntryPoint(string url) { mUrl = url; }
        /// <summary>
        /// The session ID is stored as given; each send method compares it with string.Empty and,
        /// for any other value, puts it unchanged into the Cookie header.
        /// </summary>
        public string getSessionID() { return mSessionID; }
        /// <summary>
        /// Setting string.Empty stops later requests from carrying a Cookie header; requests
        /// already built keep the header they were given.
        /// </summary>
        public void setSessionID(string sessid) { mSessionID = sessid; }

        /// <summary>
        /// Default reply hook for a server error notice; returns true and does nothing unless
        /// overridden.
        /// </summary>
        public virtual bool recv_error_notify(CJsonRecvParamErrorNotify param) { return true; }


        /// <summary>
        /// Wrapper that always passes true for isSync; the request carries no arguments.
        /// </summary>
        public bool send_get_error_message()
        {
            return send_get_error_message_sync(true);
        }
        
        /// <summary>
        /// Builds the error-message request. Like the other send methods in this file, it follows a
        /// fixed order: header, rpc fields, form data, JSON param, form copy, send.
        /// </summary>
        public bool send_get_error_message_sync(bool isSync)
        {
            if (isSync)
            { }
            CWWWNetworkParameter current = new CWWWNetworkParameter(this);
            //コンフィグデータにセッションIDが保存されていれば、それを送る
            if (this.mSessionID != string.Empty)
            {
                // The stored value is sent as the whole Cookie header, so the caller must store it
                // in the form the server expects.
                current.header["Cookie"] = this.mSessionID;
            }
            // The numeric rpc goes into formdata, and the enum name in rpc_str is kept on the
            // parameter object beside it.
            current.rpc = ((int)FUNCTIONS.GET_ERROR_MESSAGE);
            current.rpc_str = FUNCTIONS.GET_ERROR_MESSAGE.ToString();
            // Each request in this file sends act as the constant 1.
            current.formdata.Add("act", 1);
            current.formdata.Add("rpc", current.rpc);
            // The engine's sequence counter is advanced for every request and its new value is
            // sent as seq, so two requests never share a seq from the same engine.
            current.formdata.Add("seq", base.getEngine().incrementSeq());
            // A separate per-protocol counter advances together with the engine's, once for each
            // request built here.
            this.mSeq++;
            // The request object has no fields set, so its JSON carries no request data.
            CJsonSendParamGetErrorMessage param = new CJsonSendParamGetErrorMessage();
            // The request object is serialised to JSON first and Base64-encoded afterwards;
            // onDebugSend sees the JSON between the two steps.
            string jsonparam = CJSONDataManager.toJSONData<CJsonSendParamGetErrorMessage>(param);
            this.onDebugSend(((int)FUNCTIONS.GET_ERROR_MESSAGE), jsonparam);
            // The param field must be added before the copy loop below, or it would be left out of
            // the posted form.
            current.formdata.Add("param", Base64Encoder.Encode(jsonparam));
            // Copies every key and value of formdata into the form as strings; values such as rpc
            // and seq are turned into text here through ToString.
            foreach (System.Collections.DictionaryEntry p in current.formdata)
            {
                current.form.AddField(p.Key.ToString(), p.Value.ToString());
            }
            // Returns whatever send reports; this method adds no check or retry of its own.
            return this.send(current);
        }
        /// <summary>
        /// Reply hook for the error-message request; the default returns true and ignores the
        /// reply.
        /// </summary>
        public virtual bool recv_get_error_message_r(CJsonRecvParamGetErrorMessageR param) { return true; }


        /// <summary>
        /// Wrapper that always passes true for isSync and sends a ping with no arguments.
        /// </summary>
        public bool send_ping()
        {
            return send_ping_sync(true);
        }
        
        /// <summary>
        /// Builds a ping request. For example, with a session ID set and the engine counter at 4,
        /// the form holds act 1, the PING rpc number, seq 5 and the Base64 of the empty request
        /// object's JSON.
        /// </summary>
        public bool send_ping_sync(bool isSync)
        {
            if (isSync)
            { }
            CWWWNetworkParameter current = new CWWWNetworkParameter(this);
            //コンフィグデータにセッションIDが保存されていれば、それを送る
            if (this.mSessionID != string.Empty)
            {
                // Sends the stored session with the ping so that the server can link the request
                // to it.
                current.header["Cookie"] = this.mSessionID;
            }
            current.rpc = ((int)FUNCTIONS.PING);
            current.rpc_str = FUNCTIONS.PING.ToString();
            current.formdata.Add("act", 1);
            current.formdata.Add("rpc", current.rpc);
            // Each ping uses a fresh seq, like every other request here.
            current.formdata.Add("seq", base.getEngine().incrementSeq());
            this.mSeq++;
            CJsonSendParamPing param = new CJsonSendParamPing();
            string jsonparam = CJSONDataManager.toJSONData<CJsonSendParamPing>(param);
            this.onDebugSend(((int)FUNCTIONS.PING), jsonparam);
            // Only the Base64 text goes into the param form field; the raw JSON is not posted.
            current.formdata.Add("param", Base64Encoder.Encode(jsonparam));
            foreach (System.Collections.DictionaryEntry p in current.formdata)
            {
                current.form.AddField(p.Key.ToString(), p.Value.ToString());
            }
            return this.send(current);
        }
        /// <summary>
        /// Reply hook for a ping; the default returns true and does nothing with the reply.
        /// </summary>
        public virtual bool recv_ping_r(CJsonRecvParamPingR param) { return true; }


        /// <summary>
        /// Wrapper for the server time request; always passes true for isSync.
        /// </summary>
        public bool send_server_utc()
        {
            return send_server_utc_sync(true);
        }
        
        /// <summary>
        /// Builds the server UTC request, which has no arguments, through the same form-building
        /// steps as the other requests.
        /// </summary>
        public bool send_server_utc_sync(bool isSync)
        {
            if (isSync)
            { }
            CWWWNetworkParameter current = new CWWWNetworkParameter(this);
            //コンフィグデータにセッションIDが保存されていれば、それを送る
            if (this.mSessionID != string.Empty)
            {
                current.header["Cookie"] = this.mSessionID;
            }
            current.rpc = ((int)FUNCTIONS.SERVER_UTC);
            current.rpc_str = FUNCTIONS.SERVER_UTC.ToString();
            current.formdata.Add("act", 1);
            current.formdata.Add("rpc", current.rpc);
            current.formdata.Add("seq", base.getEngine().incrementSeq());
            this.mSeq++;
            // The server UTC request object has no fields set, so only the rpc number tells the
            // server what is being asked.
            CJsonSendParamServerUtc param = new CJsonSendParamServerUtc();
            string jsonparam = CJSONDataManager.toJSONData<CJsonSendParamServerUtc>(param);
            this.onDebugSend(((int)FUNCTIONS.SERVER_UTC), jsonparam);
            current.formdata.Add("param", Base64Encoder.Encode(jsonparam));
            foreach (System.Collections.DictionaryEntry p in current.formdata)
            {
                current.form.AddField(p.Key.ToString(), p.Value.ToString());
            }
            return this.send(current);
        }
        /// <summary>
        /// Reply hook for the server UTC request; a subclass reads the reply from the param object.
        /// </summary>
        public virtual bool recv_server_utc_r(CJsonRecvParamServerUtcR param) { return true; }


        /// <summary>
        /// Wrapper that forwards the log text unchanged and passes true for isSync.
        /// </summary>
        public bool send_client_log(string log)
        {
            return send_client_log_sync(log, true);
        }
        
        /// <summary>
        /// Builds a client log upload; the only request data is the log string.
        /// </summary>
        public bool send_client_log_sync(string log, bool isSync)
        {
            if (isSync)
            { }
            CWWWNetworkParameter current = new CWWWNetworkParameter(this);
            //コンフィグデータにセッションIDが保存されていれば、それを送る
            if (this.mSessionID != string.Empty)
            {
                current.header["Cookie"] = this.mSessionID;
            }
            current.rpc = ((int)FUNCTIONS.CLIENT_LOG);
            current.rpc_str = FUNCTIONS.CLIENT_LOG.ToString();
            current.formdata.Add("act", 1);
            current.formdata.Add("rpc", current.rpc);
            current.formdata.Add("seq", base.getEngine().incrementSeq());
            this.mSeq++;
            CJsonSendParamClientLog param = new CJsonSendParamClientLog();
            // The log text goes through GameSerializer.push_string with 4000 as its second
            // argument, where the other string fields in this file pass 256.
            param.log = GameSerializer.push_string(log, 4000);
            string jsonparam = CJSONDataManager.toJSONData<CJsonSendParamClientLog>(param);
            this.onDebugSend(((int)FUNCTIONS.CLIENT_LOG), jsonparam);
            current.formdata.Add("param", Base64Encoder.Encode(jsonparam));
            foreach (System.Collections.DictionaryEntry p in current.formdata)
            {
                current.form.AddField(p.Key.ToString(), p.Value.ToString());
            }
            // Returns the result of send for the log upload; the log text itself is not kept here.
            return this.send(current);
        }
        /// <summary>
        /// Reply hook for the log upload; the default returns true.
        /// </summary>
        public virtual bool recv_client_log_r(CJsonRecvParamClientLogR param) { return true; }


        /// <summary>
        /// Wrapper for the temporary credential request; always passes true for isSync.
        /// </summary>
        public bool send_request_temporary_credential()
        {
            return send_request_temporary_credential_sync(true);
        }
        
        /// <summary>
        /// Builds the temporary credential request with an empty request object.
        /// </summary>
        public bool send_request_temporary_credential_sync(bool isSync)
        {
            if (isSync)
            { }
            CWWWNetworkParameter current = new CWWWNetworkParameter(this);
            //コンフィグデータにセッションIDが保存されていれば、それを送る
            if (this.mSessionID != string.Empty)
            {
                current.header["Cookie"] = this.mSessionID;
            }
            current.rpc = ((int)FUNCTIONS.REQUEST_TEMPORARY_CREDENTIAL);
            current.rpc_str = FUNCTIONS.REQUEST_TEMPORARY_CREDENTIAL.ToString();
            current.formdata.Add("act", 1);
            current.formdata.Add("rpc", current.rpc);
            current.formdata.Add("seq", base.getEngine().incrementSeq());
            this.mSeq++;
            // The request object has no fields set, so the request depends only on the rpc number
            // and the Cookie header.
            CJsonSendParamRequestTemporaryCredential param = new CJsonSendParamRequestTemporaryCredential();
            string jsonparam = CJSONDataManager.toJSONData<CJsonSendParamRequestTemporaryCredential>(param);
            this.onDebugSend(((int)FUNCTIONS.REQUEST_TEMPORARY_CREDENTIAL), jsonparam);
            current.formdata.Add("param", Base64Encoder.Encode(jsonparam));
            foreach (System.Collections.DictionaryEntry p in current.formdata)
            {
                current.form.AddField(p.Key.ToString(), p.Value.ToString());
            }
            return this.send(current);
        }
        /// <summary>
        /// Reply hook for the temporary credential request; the default returns true.
        /// </summary>
        public virtual bool recv_request_temporary_credential_r(CJsonRecvParamRequestTemporaryCredentialR param) { return true; }


        /// <summary>
        /// Wrapper that forwards the verification code and passes true for isSync.
        /// </summary>
        public bool send_request_token_credential(string verification_code)
        {
            return send_request_token_credential_sync(verification_code, true);
        }
        
        /// <summary>
        /// Builds the token credential request carrying the verification code.
        /// </summary>
        public bool send_request_token_credential_sync(string verification_code, bool isSync)
        {
            if (isSync)
            { }
            CWWWNetworkParameter current = new CWWWNetworkParameter(this);
            //コンフィグデータにセッションIDが保存されていれば、それを送る
            if (this.mSessionID != string.Empty)
            {
                current.header["Cookie"] = this.mSessionID;
            }
            current.rpc = ((int)FUNCTIONS.REQUEST_TOKEN_CREDENTIAL);
            current.rpc_str = FUNCTIONS.REQUEST_TOKEN_CREDENTIAL.ToString();
            current.formdata.Add("act", 1);
            current.formdata.Add("rpc", current.rpc);
            current.formdata.Add("seq", base.getEngine().incrementSeq());
            this.mSeq++;
            CJsonSendParamRequestTokenCredential param = new CJsonSendParamRequestTokenCredential();
            // The verification code goes through push_string with 256 as its second argument
            // before it is put into the JSON.
            param.verification_code = GameSerializer.push_string(verification_code, 256);
            string jsonparam = CJSONDataManager.toJSONData<CJsonSendParamRequestTokenCredential>(param);
            this.onDebugSend(((int)FUNCTIONS.REQUEST_TOKEN_CREDENTIAL), jsonparam);
            current.formdata.Add("param", Base64Encoder.Encode(jsonparam));
            foreach (System.Collections.DictionaryEntry p in current.formdata)
            {
                current.form.AddField(p.Key.ToString(), p.Value.ToString());
            }
            return this.send(current);
        }
        /// <summary>
        /// Reply hook for the token credential request; the default returns true.
        /// </summary>
        public virtual bool recv_request_token_credential_r(CJsonRecvParamRequestTokenCredentialR param) { return true; }


        /// <summary>
        /// Wrapper for session creation; always passes true for isSync.
        /// </summary>
        public bool send_session_create()
        {
            return send_session_create_sync(true);
        }
        
        /// <summary>
        /// Builds the session create request. It reads the current mSessionID like every other
        /// request, so an ID stored earlier is still sent as the cookie.
        /// </summary>
        public bool send_session_create_sync(bool isSync)
        {
            if (isSync)
            { }
            CWWWNetworkParameter current = new CWWWNetworkParameter(this);
            //コンフィグデータにセッションIDが保存されていれば、それを送る
            if (this.mSessionID != string.Empty)
            {
                // Only sent when a session ID has already been stored through setSessionID.
                current.header["Cookie"] = this.mSessionID;
            }
            current.rpc = ((int)FUNCTIONS.SESSION_CREATE);
            current.rpc_str = FUNCTIONS.SESSION_CREATE.ToString();
            current.formdata.Add("act", 1);
            current.formdata.Add("rpc", current.rpc);
            current.formdata.Add("seq", base.getEngine().incrementSeq());
            this.mSeq++;
            CJsonSendParamSessionCreate param = new CJsonSendParamSessionCreate();
            string jsonparam = CJSONDataManager.toJSONData<CJsonSendParamSessionCreate>(param);
            this.onDebugSend(((int)FUNCTIONS.SESSION_CREATE), jsonparam);
            current.formdata.Add("param", Base64Encoder.Encode(jsonparam));
            foreach (System.Collections.DictionaryEntry p in current.formdata)
            {
                current.form.AddField(p.Key.ToString(), p.Value.ToString());
            }
            return this.send(current);
        }
        /// <summary>
        /// Reply hook for session creation; this file does not store any session ID from the reply,
        /// so that is left to setSessionID.
        /// </summary>
        public virtual bool recv_session_create_r(CJsonRecvParamSessionCreateR param) { return true; }


        /// <summary>
        /// Wrapper for the Android version request; always passes true for isSync.
        /// </summary>
        public bool send_get_android_version()
        {
            return send_get_android_version_sync(true);
        }
        
        /// <summary>
        /// Builds the Android version request; it carries no arguments.
        /// </summary>
        public bool send_get_android_version_sync(bool isSync)
        {
            if (isSync)
            { }
            CWWWNetworkParameter current = new CWWWNetworkParameter(this);
            //コンフィグデータにセッションIDが保存されていれば、それを送る
            if (this.mSessionID != string.Empty)
            {
                current.header["Cookie"] = this.mSessionID;
            }
            current.rpc = ((int)FUNCTIONS.GET_ANDROID_VERSION);
            current.rpc_str = FUNCTIONS.GET_ANDROID_VERSION.ToString();
            current.formdata.Add("act", 1);
            current.formdata.Add("rpc", current.rpc);
            current.formdata.Add("seq", base.getEngine().incrementSeq());
            this.mSeq++;
            // The request object has no fields set, so its JSON carries no request data.
            CJsonSendParamGetAndroidVersion param = new CJsonSendParamGetAndroidVersion();
            string jsonparam = CJSONDataManager.toJSONData<CJsonSendParamGetAndroidVersion>(param);
            this.onDebugSend(((int)FUNCTIONS.GET_ANDROID_VERSION), jsonparam);
            current.formdata.Add("param", Base64Encoder.Encode(jsonparam));
            foreach (System.Collections.DictionaryEntry p in current.formdata)
            {
                current.form.AddField(p.Key.ToString(), p.Value.ToString());
            }
            return this.send(current);
        }
        /// <summary>
        /// Reply hook for the Android version request; the default returns true.
        /// </summary>
        public virtual bool recv_get_android_version_r(CJsonRecvParamGetAndroidVersionR param) { return true; }


        /// <summary>
        /// Wrapper for the iOS version request; always passes true for isSync.
        /// </summary>
        public bool send_get_ios_version()
        {
            return send_get_ios_version_sync(true);
        }
        
        /// <summary>
        /// Builds the iOS version request, which differs from the Android one only in its rpc
        /// number and request type.
        /// </summary>
        public bool send_get_ios_version_sync(bool isSync)
        {
            if (isSync)
            { }
            CWWWNetworkParameter current = new CWWWNetworkParameter(this);
            //コンフィグデータにセッションIDが保存されていれば、それを送る
            if (this.mSessionID != string.Empty)
            {
                current.header["Cookie"] = this.mSessionID;
            }
            current.rpc = ((int)FUNCTIONS.GET_IOS_VERSION);
            current.rpc_str = FUNCTIONS.GET_IOS_VERSION.ToString();
            current.formdata.Add("act", 1);
            current.formdata.Add("rpc", current.rpc);
            current.formdata.Add("seq", base.getEngine().incrementSeq());
            this.mSeq++;
            // The request object has no fields set, so its JSON carries no request data.
            CJsonSendParamGetIosVersion param = new CJsonSendParamGetIosVersion();
            string jsonparam = CJSONDataManager.toJSONData<CJsonSendParamGetIosVersion>(param);
            this.onDebugSend(((int)FUNCTIONS.GET_IOS_VERSION), jsonparam);
            current.formdata.Add("param", Base64Encoder.Encode(jsonparam));
            foreach (System.Collections.DictionaryEntry p in current.formdata)
            {
                current.form.AddField(p.Key.ToString(), p.Value.ToString());
            }
            return this.send(current);
        }
        /// <summary>
        /// Reply hook for the iOS version request; the default returns true.
        /// </summary>
        public virtual bool recv_get_ios_version_r(CJsonRecvParamGetIosVersionR param) { return true; }


        /// <summary>
        /// Wrapper for the sound version request; always passes true for isSync.
        /// </summary>
        public bool send_get_sound_version()
        {
            return send_get_sound_version_sync(true);
        }
        
        /// <summary>
        /// Builds the sound version request; it carries no arguments.
        /// </summary>
        public bool send_get_sound_version_sync(bool isSync)
        {
            if (isSync)
            { }
            CWWWNetworkParameter current = new CWWWNetworkParameter(this);
            //コンフィグデータにセッションIDが保存されていれば、それを送る
            if (this.mSessionID != string.Empty)
            {
                current.header["Cookie"] = this.mSessionID;
            }
            current.rpc = ((int)FUNCTIONS.GET_SOUND_VERSION);
            current.rpc_str = FUNCTIONS.GET_SOUND_VERSION.ToString();
            current.formdata.Add("act", 1);
            current.formdata.Add("rpc", current.rpc);
            current.formdata.Add("seq", base.getEngine().incrementSeq());
            this.mSeq++;
            // The request object has no fields set, so its JSON carries no request data.
            CJsonSendParamGetSoundVersion param = new CJsonSendParamGetSoundVersion();
            string jsonparam = CJSONDataManager.toJSONData<CJsonSendParamGetSoundVersion>(param);
            this.onDebugSend(((int)FUNCTIONS.GET_SOUND_VERSION), jsonparam);
            current.formdata.Add("param", Base64Encoder.Encode(jsonparam));
            foreach (System.Collections.DictionaryEntry p in current.formdata)
            {
                current.form.AddField(p.Key.ToString(), p.Value.ToString());
            }
            return this.send(current);
        }
        /// <summary>
        /// Reply hook for the sound version request; the default returns true.
        /// </summary>
        public virtual bool recv_get_sound_version_r(CJsonRecvParamGetSoundVersionR param) { return true; }


        /// <summary>
        /// Wrapper that forwards the Authentication object and passes true for isSync.
        /// </summary>
        public bool send_user_create(CGameClientProtocol.Authentication auth)
        {
            return send_user_create_sync(auth, true);
        }
        
        /// <summary>
        /// Builds the user create request from an Authentication object.
        /// </summary>
        public bool send_user_create_sync(CGameClientProtocol.Authentication auth, bool isSync)
        {
            if (isSync)
            { }
            CWWWNetworkParameter current = new CWWWNetworkParameter(this);
            //コンフィグデータにセッションIDが保存されていれば、それを送る
            if (this.mSessionID != string.Empty)
            {
                current.header["Cookie"] = this.mSessionID;
            }
            current.rpc = ((int)FUNCTIONS.USER_CREATE);
            current.rpc_str = FUNCTIONS.USER_CREATE.ToString();
            current.formdata.Add("act", 1);
            current.formdata.Add("rpc", current.rpc);
            current.formdata.Add("seq", base.getEngine().incrementSeq());
            this.mSeq++;
            CJsonSendParamUserCreate param = new CJsonSendParamUserCreate();
            // GameSerializer.push_authentication turns the Authentication object into the field
            // type the request object holds before it is serialised to JSON.
            param.auth = GameSerializer.push_authentication(auth);
            string jsonparam = CJSONDataManager.toJSONData<CJsonSendParamUserCreate>(param);
            this.onDebugSend(((int)FUNCTIONS.USER_CREATE), jsonparam);
            current.formdata.Add("param", Base64Encoder.Encode(jsonparam));
            foreach (System.Collections.DictionaryEntry p in current.formdata)
            {
                current.form.AddField(p.Key.ToString(), p.Value.ToString());
            }
            return this.send(current);
        }
        /// <summary>
        /// Reply hook for user creation; the default returns true.
        /// </summary>
        public virtual bool recv_user_create_r(CJsonRecvParamUserCreateR param) { return true; }


        /// <summary>
        /// Wrapper that forwards the LoginInfo object and passes true for isSync.
        /// </summary>
        public bool send_login(CGameClientProtocol.LoginInfo login)
        {
            return send_login_sync(login, true);
        }
        
        /// <summary>
        /// Builds the login request. Login, login check and one-time login check all send a
        /// LoginInfo converted the same way; only the rpc number and request type differ.
        /// </summary>
        public bool send_login_sync(CGameClientProtocol.LoginInfo login, bool isSync)
        {
            if (isSync)
            { }
            CWWWNetworkParameter current = new CWWWNetworkParameter(this);
            //コンフィグデータにセッションIDが保存されていれば、それを送る
            if (this.mSessionID != string.Empty)
            {
                current.header["Cookie"] = this.mSessionID;
            }
            current.rpc = ((int)FUNCTIONS.LOGIN);
            current.rpc_str = FUNCTIONS.LOGIN.ToString();
            current.formdata.Add("act", 1);
            current.formdata.Add("rpc", current.rpc);
            current.formdata.Add("seq", base.getEngine().incrementSeq());
            this.mSeq++;
            CJsonSendParamLogin param = new CJsonSendParamLogin();
            // GameSerializer.push_login_info turns the LoginInfo object into the request object's
            // login field.
            param.login = GameSerializer.push_login_info(login);
            string jsonparam = CJSONDataManager.toJSONData<CJsonSendParamLogin>(param);
            this.onDebugSend(((int)FUNCTIONS.LOGIN), jsonparam);
            current.formdata.Add("param", Base64Encoder.Encode(jsonparam));
            foreach (System.Collections.DictionaryEntry p in current.formdata)
            {
                current.form.AddField(p.Key.ToString(), p.Value.ToString());
            }
            return this.send(current);
        }
        /// <summary>
        /// Reply hook for login itself; the two hooks below have the default behavior too.
        /// </summary>
        public virtual bool recv_login_r(CJsonRecvParamLoginR param) { return true; }
        /// <summary>
        /// Reply hook for login info; the default returns true.
        /// </summary>
        public virtual bool recv_login_info_r(CJsonRecvParamLoginInfoR param) { return true; }
        /// <summary>
        /// Reply hook for user info; the default returns true.
        /// </summary>
        public virtual bool recv_user_info_r(CJsonRecvParamUserInfoR param) { return true; }


        /// <summary>
        /// Wrapper that forwards the LoginInfo object and passes true for isSync.
        /// </summary>
        public bool send_login_check(CGameClientProtocol.LoginInfo login)
        {
            return send_login_check_sync(login, true);
        }
        
        /// <summary>
        /// Builds the login check request from the same LoginInfo payload that login uses.
        /// </summary>
        public bool send_login_check_sync(CGameClientProtocol.LoginInfo login, bool isSync)
        {
            if (isSync)
            { }
            CWWWNetworkParameter current = new CWWWNetworkParameter(this);
            //コンフィグデータにセッションIDが保存されていれば、それを送る
            if (this.mSessionID != string.Empty)
            {
                current.header["Cookie"] = this.mSessionID;
            }
            current.rpc = ((int)FUNCTIONS.LOGIN_CHECK);
            current.rpc_str = FUNCTIONS.LOGIN_CHECK.ToString();
            current.formdata.Add("act", 1);
            current.formdata.Add("rpc", current.rpc);
            current.formdata.Add("seq", base.getEngine().incrementSeq());
            this.mSeq++;
            CJsonSendParamLoginCheck param = new CJsonSendParamLoginCheck();
            // Converted through push_login_info exactly as in send_login_sync.
            param.login = GameSerializer.push_login_info(login);
            string jsonparam = CJSONDataManager.toJSONData<CJsonSendParamLoginCheck>(param);
            this.onDebugSend(((int)FUNCTIONS.LOGIN_CHECK), jsonparam);
            current.formdata.Add("param", Base64Encoder.Encode(jsonparam));
            foreach (System.Collections.DictionaryEntry p in current.formdata)
            {
                current.form.AddField(p.Key.ToString(), p.Value.ToString());
            }
            return this.send(current);
        }
        /// <summary>
        /// Reply hook for the login check; the default returns true.
        /// </summary>
        public virtual bool recv_login_check_r(CJsonRecvParamLoginCheckR param) { return true; }


        /// <summary>
        /// Wrapper that forwards the LoginInfo object and passes true for isSync.
        /// </summary>
        public bool send_login_check_once(CGameClientProtocol.LoginInfo login)
        {
            return send_login_check_once_sync(login, true);
        }
        
        /// <summary>
        /// Builds the one-time login check request; it is built the same way as
        /// send_login_check_sync but uses the LOGIN_CHECK_ONCE rpc.
        /// </summary>
        public bool send_login_check_once_sync(CGameClientProtocol.LoginInfo login, bool isSync)
        {
            if (isSync)
            { }
            CWWWNetworkParameter current = new CWWWNetworkParameter(this);
            //コンフィグデータにセッションIDが保存されていれば、それを送る
            if (this.mSessionID != string.Empty)
            {
                current.header["Cookie"] = this.mSessionID;
            }
            current.rpc = ((int)FUNCTIONS.LOGIN_CHECK_ONCE);
            current.rpc_str = FUNCTIONS.LOGIN_CHECK_ONCE.ToString();
            current.formdata.Add("act", 1);
            current.formdata.Add("rpc", current.rpc);
            current.formdata.Add("seq", base.getEngine().incrementSeq());
            this.mSeq++;
            CJsonSendParamLoginCheckOnce param = new CJsonSendParamLoginCheckOnce();
            // Converted through push_login_info exactly as in the other two login requests.
            param.login = GameSerializer.push_login_info(login);
            string jsonparam = CJSONDataManager.toJSONData<CJsonSendParamLoginCheckOnce>(param);
            this.onDebugSend(((int)FUNCTIONS.LOGIN_CHECK_ONCE), jsonparam);
            current.formdata.Add("param", Base64Encoder.Encode(jsonparam));
            foreach (System.Collections.DictionaryEntry p in current.formdata)
            {
                current.form.AddField(p.Key.ToString(), p.Value.ToString());
            }
            return this.send(current);
        }
        /// <summary>
        /// Reply hook for the one-time login check; the default returns true.
        /// </summary>
        public virtual bool recv_login_check_once_r(CJsonRecvParamLoginCheckOnceR param) { return true; }


        /// <summary>
        /// Wrapper that forwards the command and its arguments and passes true for isSync.
        /// </summary>
        public bool send_cheat_command(string command, string[] args)
        {
            return send_cheat_command_sync(command, args, true);
        }
        
        /// <summary>
        /// Builds the cheat command request, which carries a command name and an array of argument
        /// strings.
        /// </summary>
        public bool send_cheat_command_sync(string command, string[] args, bool isSync)
        {
            if (isSync)
            { }
            CWWWNetworkParameter current = new CWWWNetworkParameter(this);
            //コンフィグデータにセッションIDが保存されていれば、それを送る
            if (this.mSessionID != string.Empty)
            {
                current.header["Cookie"] = this.mSessionID;
            }
            current.rpc = ((int)FUNCTIONS.CHEAT_COMMAND);
            current.rpc_str = FUNCTIONS.CHEAT_COMMAND.ToString();
            current.formdata.Add("act", 1);
            current.formdata.Add("rpc", current.rpc);
            current.formdata.Add("seq", base.getEngine().incrementSeq());
            this.mSeq++;
            CJsonSendParamCheatCommand param = new CJsonSendParamCheatCommand();
            // The command name goes through push_string with 256 as its second argument.
            param.command = GameSerializer.push_string(command, 256);
            // push_array applies the lambda to each argument, so every element goes through
            // push_string with 256 just as the command name does.
            param.args = GameSerializer.push_array<string, string>(args, (string obj)=>{ return GameSerializer.push_string(obj, 256); });
            string jsonparam = CJSONDataManager.toJSONData<CJsonSendParamCheatCommand>(param);
            this.onDebugSend(((int)FUNCTIONS.CHEAT_COMMAND), jsonparam);
            current.formdata.Add("param", Base64Encoder.Encode(jsonparam));
            foreach (System.Collections.DictionaryEntry p in current.formdata)
            {
                current.form.AddField(p.Key.ToString(), p.Value.ToString());
            }
            return this.send(current);
        }
        /// <summary>
        /// Reply hook for the cheat command; the default returns true.
        /// </summary>
        public virtual bool recv_cheat_command_r(CJsonRecvParamCheatCommandR param) { return true; }


        /// <summary>
        /// Wrapper that forwards the device string and passes true for isSync.
        /// </summary>
        public bool send_device_info(string device)
        {
            return send_device_info_sync(device, true);
        }
        
        /// <summary>
        /// Builds the device info request from one device description string.
        /// </summary>
        public bool send_device_info_sync(string device, bool isSync)
        {
            if (isSync)
            { }
            CWWWNetworkParameter current = new CWWWNetworkParameter(this);
            //コンフィグデータにセッションIDが保存されていれば、それを送る
            if (this.mSessionID != string.Empty)
            {
                current.header["Cookie"] = this.mSessionID;
            }
            current.rpc = ((int)FUNCTIONS.DEVICE_INFO);
            current.rpc_str = FUNCTIONS.DEVICE_INFO.ToString();
            current.formdata.Add("act", 1);
            current.formdata.Add("rpc", current.rpc);
            current.formdata.Add("seq", base.getEngine().incrementSeq());
            this.mSeq++;
            CJsonSendParamDeviceInfo param = new CJsonSendParamDeviceInfo();
            // The device string goes through push_string with 256 as its second argument.
            param.device = GameSerializer.push_string(device, 256);
            string jsonparam = CJSONDataManager.toJSONData<CJsonSendParamDeviceInfo>(param);
            this.onDebugSend(((int)FUNCTIONS.DEVICE_INFO), jsonparam);
            current.formdata.Add("param", Base64Encoder.Encode(jsonparam));
            foreach (System.Collections.DictionaryEntry p in current.formdata)
            {
                current.form.AddField(p.Key.ToString(), p.Value.ToString());
            }
            return this.send(current);
        }
        /// <summary>
        /// Reply hook for device info; the default returns true.
        /// </summary>
        public virtual bool recv_device_info_r(CJsonRecvParamDeviceInfoR param) { return true; }


        /// <summary>
        /// Wrapper for the load request; always passes true for isSync.
        /// </summary>
        public bool send_load()
        {
            return send_load_sync(true);
        }
        
        /// <summary>
        /// Builds the load request; it carries no arguments, and its replies are handled by the
        /// hooks that follow.
        /// </summary>
        public bool send_load_sync(bool isSync)
        {
            if (isSync)
            { }
            CWWWNetworkParameter current = new CWWWNetworkParameter(this);
            //コンフィグデータにセッションIDが保存されていれば、それを送る
            if (this.mSessionID != string.Empty)
            {
                current.header["Cookie"] = this.mSessionID;
            }
            current.rpc = ((int)FUNCTIONS.LOAD);
            current.rpc_str = FUNCTIONS.LOAD.ToString();
            current.formdata.Add("act", 1);
            current.formdata.Add("rpc", current.rpc);
            current.formdata.Add("seq", base.getEngine().incrementSeq());
            this.mSeq++;
            // The request object has no fields set, so its JSON carries no request data.
            CJsonSendParamLoad param = new CJsonSendParamLoad();
            string jsonparam = CJSONDataManager.toJSONData<CJsonSendParamLoad>(param);
            this.onDebugSend(((int)FUNCTIONS.LOAD), jsonparam);
            current.formdata.Add("param", Base64Encoder.Encode(jsonparam));
            foreach (System.Collections.DictionaryEntry p in current.formdata)
            {
                current.form.AddField(p.Key.ToString(), p.Value.ToString());
            }
            return this.send(current);
        }
        /// <summary>
        /// Reply hook for the load request; the hooks that follow cover unit, item, quest, battle,
        /// present, player, team, friend, user, mission and event data, and each returns true by
        /// default.
        /// </summary>
        public virtual bool recv_load_r(CJsonRecvParamLoadR param) { return true; }
        public virtual bool recv_load_unit_r(CJsonRecvParamLoadUnitR param) { return true; }
        public virtual bool recv_load_unit_book_r(CJsonRecvParamLoadUnitBookR param) { return true; }
        public virtual bool recv_load_item_r(CJsonRecvParamLoadItemR param) { return true; }
        public virtual bool recv_load_quest_r(CJsonRecvParamLoadQuestR param) { return true; }
        public virtual bool recv_load_quest_star_r(CJsonRecvParamLoadQuestStarR param) { return true; }
        public virtual bool recv_load_battle_r(CJsonRecvParamLoadBattleR param) { return true; }
        public virtual bool recv_load_present_r(CJsonRecvParamLoadPresentR param) { return true; }
        public virtual bool recv_load_player_r(CJsonRecvParamLoadPlayerR param) { return true; }
        public virtual bool recv_load_team_r(CJsonRecvParamLoadTeamR param) { return true; }
        public virtual bool recv_load_friend_r(CJsonRecvParamLoadFriendR param) { return true; }
        public virtual bool recv_load_user_r(CJsonRecvParamLoadUserR param) { return true; }
        public virtual bool recv_load_mission_r(CJsonRecvParamLoadMissionR param) { return true; }
        public virtual bool recv_load_game_event_r(CJsonRecvParamLoadGameEventR param) { return true; }
        /// <summary>
        /// Unit insert, remove and field update hooks follow here; each returns true by default and
        /// does nothing unless a subclass overrides it.
        /// </summary>
        public virtual bool recv_unit_insert_r(CJsonRecvParamUnitInsertR param) { return true; }
        public virtual bool recv_unit_remove_r(CJsonRecvParamUnitRemoveR param) { return true; }
        public virtual bool recv_unit_id_update_r(CJsonRecvParamUnitIdUpdateR param) { return true; }
        public virtual bool recv_unit_level_update_r(CJsonRecvParamUnitLevelUpdateR param) { return true; }
        public virtual bool recv_unit_exp_update_r(CJsonRecvParamUnitExpUpdateR param) { return true; }
        public virtual bool recv_unit_evolve_count_update_r(CJsonRecvParamUnitEvolveCountUpdateR param) { return true; }
        public virtual bool recv_unit_special_level_update_r(CJsonRecvParamUnitSpecialLevelUpdateR param) { return true; }


        /// <summary>
        /// Wrapper that forwards the UnitLocked array and passes true for isSync.
        /// </summary>
        public bool send_unit_locked_update(CGameClientProtocol.UnitLocked[] unit_list)
        {
            return send_unit_locked_update_sync(unit_list, true);
        }
        
        /// <summary>
        /// Builds the unit lock update request carrying a list of UnitLocked entries.
        /// </summary>
        public bool send_unit_locked_update_sync(CGameClientProtocol.UnitLocked[] unit_list, bool isSync)
        {
            if (isSync)
            { }
            CWWWNetworkParameter current = new CWWWNetworkParameter(this);
            //コンフィグデータにセッションIDが保存されていれば、それを送る
            if (this.mSessionID != string.Empty)
            {
                current.header["Cookie"] = this.mSessionID;
            }
            current.rpc = ((int)FUNCTIONS.UNIT_LOCKED_UPDATE);
            current.rpc_str = FUNCTIONS.UNIT_LOCKED_UPDATE.ToString();
            current.formdata.Add("act", 1);
            current.formdata.Add("rpc", current.rpc);
            current.formdata.Add("seq", base.getEngine().incrementSeq());
            this.mSeq++;
            CJsonSendParamUnitLockedUpdate param = new CJsonSendParamUnitLockedUpdate();
            // push_array converts each UnitLocked entry into a JsonUnitLocked through
            // push_unit_locked before the list is serialised.
            param.unit_list = GameSerializer.push_array<CGameClientProtocol.UnitLocked, JsonUnitLocked>(unit_list, (CGameClientProtocol.UnitLocked obj)=>{ return GameSerializer.push_unit_locked(obj); });
            string jsonparam = CJSONDataManager.toJSONData<CJsonSendParamUnitLockedUpdate>(param);
            this.onDebugSend(((int)FUNCTIONS.UNIT_LOCKED_UPDATE), jsonparam);
            current.formdata.Add("param", Base64Encoder.Encode(jsonparam));
            foreach (System.Collections.DictionaryEntry p in current.formdata)
            {
                current.form.AddField(p.Key.ToString(), p.Value.ToString());
            }
            // Returns the result of send; this file declares no reply hook for this request.
            return this.send(current);
        }
	}
}
