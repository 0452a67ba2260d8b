/*
 * Carries one RPC request: its number and name, its form fields and headers, its retry count and
 * the protocol it belongs to.
 */
using UnityEngine;
using System.Collections;
using System.Security.Cryptography;


namespace SydeRel {
        public class CWWWNetworkParameter {
		// retry count.
		public int		retry;						
		// rpc action.
		public int		rpc;						
		// rpc string.
		public string	rpc_str;	
		// form.
		public WWWForm	form;						
		// form data.
		public Hashtable formdata;					
		// Protocol.
		public CBaseWWWProtocol protocol;			
		// headerData
		public Hashtable header;

		/*
		 * Constructor.
		 */
		public CWWWNetworkParameter(CBaseWWWProtocol proto) {
			retry		= 0;
			form		= new WWWForm();
			formdata	= new Hashtable();
			protocol	= proto;
			header = new Hashtable();
		}
		/// <summary>
		/// Unlike the other constructor, this one leaves form, formdata, header and protocol null.
		/// </summary>
		public CWWWNetworkParameter () { }
	}

}
