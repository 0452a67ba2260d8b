// Stands in for the game's server: the protocol's request dispatch, sessions and reply framing.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace GameServer
{
	/// <summary>Marks a handler of one request function; its reply frame is the code plus one.</summary>
	[AttributeUsage(AttributeTargets.Method)]
	public class RpcAttribute : Attribute
	{
		public int Code;
		public RpcAttribute(int code) { Code = code; }
	}

	/// <summary>
	/// The game protocol: form fields act/rpc/seq/param (param = Base64 of UTF-8 JSON) and a session
	/// cookie in; frames "code;Base64(JSON)#" out, data and push frames first and the request's own
	/// result frame last. One small [Rpc] method per function, in the partial files beside this one.
	/// </summary>
	public partial class Game
	{
		public const int ERROR_NOTIFY = 1;
		public const int SESSION_CREATE = 120;
		/// <summary>RESULT_CODE.ERROR_SESSION: the session is unknown or holds no account.</summary>
		public const int ERROR_SESSION = 7;
		/// <summary>RESULT_CODE.ERROR_PROTOCOL_IRREGULARITY: a function this server does not answer.</summary>
		public const int ERROR_PROTOCOL_IRREGULARITY = 8;

		private static readonly Dictionary<int, Action<Game, Call>> sHandlers = new Dictionary<int, Action<Game, Call>>();

		static Game()
		{
			foreach (MethodInfo m in typeof(Game).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)) {
				RpcAttribute rpc = m.GetCustomAttribute<RpcAttribute>();
				if (rpc != null) {
					sHandlers.Add(rpc.Code, m.CreateDelegate<Action<Game, Call>>());
				}
			}
		}

		public readonly Master Master;
		private readonly object mLock = new object();
		private readonly Dictionary<string, Session> mSessions = new Dictionary<string, Session>();
		private readonly Dictionary<string, Account> mAccounts = new Dictionary<string, Account>();
		private ulong mLastId;

		/// <summary>The answers of the version checks; a test may set a newer one.</summary>
		public string AndroidVersion = "2.0.0.0";
		public uint SoundVersion = 1;

		public Game(Master master)
		{
			Master = master;
		}

		public class Session
		{
			public string Id;
			public Account Account;
		}

		public class Reply
		{
			public string Text;
			public string SetCookie;
		}

		/// <summary>Thrown by a handler that needs a session (or its account) it does not have.</summary>
		private class NoSession : Exception { }

		/// <summary>One request being answered.</summary>
		public class Call
		{
			public int Rpc;
			public JsonNode Param;
			public Session Session;
			public string SetCookie;
			private readonly StringBuilder mFrames = new StringBuilder();
			private string mResult;

			public Account Account => Session?.Account ?? throw new NoSession();

			/// <summary>A data or push frame, sent before the result frame.</summary>
			public void Push(int code, object body)
			{
				mFrames.Append(Frame(code, body));
			}

			/// <summary>The request's own result frame (code rpc+1), sent last.</summary>
			public void Result(object body)
			{
				mResult = Frame(Rpc + 1, body);
			}

			public void Result(int result)
			{
				Result(new { result });
			}

			public string Text => mFrames + mResult;

			public string Str(params string[] path)
			{
				JsonNode node = Param;
				foreach (string key in path) {
					node = node?[key];
				}
				return node?.GetValue<string>();
			}

			public long Num(params string[] path)
			{
				JsonNode node = Param;
				foreach (string key in path) {
					node = node?[key];
				}
				return node == null ? 0 : (long)node.GetValue<double>();
			}
		}

		public static string Frame(int code, object body)
		{
			return code + ";" + Convert.ToBase64String(Encoding.UTF8.GetBytes(JsonSerializer.Serialize(body))) + "#";
		}

		public ulong NewId()
		{
			return ++mLastId;
		}

		public Reply Handle(Dictionary<string, string> form, string cookie)
		{
			lock (mLock) {
				var call = new Call { Rpc = int.Parse(form["rpc"]) };
				form.TryGetValue("param", out string param);
				call.Param = string.IsNullOrEmpty(param) ? new JsonObject() : JsonNode.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(param)));
				call.Session = FindSession(cookie);
				if (Maintenance) {
					return new Reply { Text = Frame(ERROR_NOTIFY, new { result = ERROR_MAINTENANCE }) };
				}
				try {
					if (call.Rpc != SESSION_CREATE && call.Session == null) {
						throw new NoSession();
					}
					if (sHandlers.TryGetValue(call.Rpc, out Action<Game, Call> handler)) {
						handler(this, call);
						if (call.Session?.Account != null) {
							call.Session.Account.LastPlay = Now;
						}
					} else {
						Console.Error.WriteLine("GameServer: no handler for rpc " + call.Rpc);
						call.Result(ERROR_PROTOCOL_IRREGULARITY);
					}
				} catch (NoSession) {
					return new Reply { Text = Frame(ERROR_NOTIFY, new { result = ERROR_SESSION }) };
				}
				return new Reply { Text = call.Text, SetCookie = call.SetCookie };
			}
		}

		private Session FindSession(string cookie)
		{
			foreach (string part in (cookie ?? string.Empty).Split(';')) {
				string[] kv = part.Trim().Split('=', 2);
				if (kv.Length == 2 && kv[0] == "SID" && mSessions.TryGetValue(kv[1], out Session session)) {
					return session;
				}
			}
			return null;
		}

		private Session NewSession()
		{
			var session = new Session { Id = Guid.NewGuid().ToString("N") };
			mSessions[session.Id] = session;
			return session;
		}

		public Account FindAccount(string uuid)
		{
			return uuid != null && mAccounts.TryGetValue(uuid, out Account account) ? account : null;
		}

		private void AddAccount(Account account)
		{
			mAccounts[account.Uuid] = account;
		}

		public IEnumerable<Account> Accounts => mAccounts.Values;
	}
}
