/*
 * Pairs an RPC number with a Hashtable of its data.
 */
using System.Collections;

namespace SydeRel {
    public class SerializeData {
		public int rpc;
		public Hashtable data;
	
	}
}
