using System.Collections.Generic;
using System.Linq;
using SydeRel;
using Xunit;

namespace Tests.Network
{
	/// <summary>The server stand-in's replies, spoken to in the client's own framing and read by the client's own protocol.</summary>
	public class GameServerRuleTests
	{
		/// <summary>The client's generated protocol, its handlers left as they are: only the reading is checked.</summary>
		class Reader : LordaNia.CGameClientProtocol
		{
			public readonly List<int> Codes = new List<int>();
			public readonly List<ERROR_REASON> Errors = new List<ERROR_REASON>();
			public override void onDebugRecv2(int rpc, string jsonparam) { Codes.Add(rpc); }
			public override void onError(ERROR_REASON reason) { Errors.Add(reason); }
		}

		[Fact]
		public void RepliesOfTheStartAndLoginReadIntoTheClientsRecords()
		{
			string login = "{\"login\":{\"uuid\":\"uuid-read\",\"device_type\":2}}";
			var calls = new (int rpc, string json)[] {
				(120, "{}"), (160, "{}"), (150, "{}"), (23, "{}"), (21, "{}"),
				(201, "{\"auth\":{\"uuid\":\"uuid-read\",\"device_type\":2,\"invite_code\":null}}"),
				(5005, "{\"name\":\"Rina\"}"), (5000, "{\"name\":\"Rina\",\"initial_unit_id\":1}"),
				(400, "{\"device\":\"{}\"}"), (203, login), (207, login), (209, login), (1000, "{}"), (6010, "{}"),
			};
			using (var client = new ServerClient()) {
				var reader = new Reader();
				foreach (var call in calls) {
					reader.Codes.Clear();
					Assert.True(reader.dispatch(client.Raw(call.rpc, call.json), null));
					Assert.Equal(call.rpc + 1, reader.Codes.Last());
				}
				Assert.Empty(reader.Errors);
			}
		}
	}
}
