/*
 * Request shapes for account authentication and login: both carry uuid and device_type,
 * authentication adds invite_code, and unset fields stay null or zero.
 */
using UnityEngine;
using System.Security.Cryptography;
using System.Net.Security;
using System.Net.Sockets;
using LitJson;
using SydeRel;

namespace LordaNia
{
	//---------------------------------------------
	public class JsonAuthentication {
		public string uuid;				//ユーザーの識別子.
		public int device_type;
		public string invite_code;
		public JsonAuthentication() {
		}
	}
	
	public class JsonLoginInfo {
		public string uuid;				//ユーザーの識別子.
		public int device_type;
		public JsonLoginInfo() {
		}
	}
}
