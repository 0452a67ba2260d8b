// Stands in for the device: com.talvorix.billing.BillingHelper, the store's billing bridge. Every purchase is unpaid unless a test pays it.
using System.Collections.Generic;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace Android
{
	public class BillingHelper
	{
		/// <summary>The object the game creates to receive the store's answers.</summary>
		public const string ObjectName = "BillingGameObject_Instance";

		private static readonly List<string> sPaid = new List<string>();
		private static int sOrderCount;
		private static readonly JsonSerializerOptions sJson = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

		internal static void Reset()
		{
			sPaid.Clear();
			sOrderCount = 0;
		}

		/// <summary>Test-only: the next purchase of this product is paid by the user.</summary>
		public static void MarkPaid(string productId)
		{
			sPaid.Add(productId);
		}

		/// <summary>Connects to the store.</summary>
		public static void Init(bool debug)
		{
			UnityPlayer.UnitySendMessage(ObjectName, "OnInitSuccess", string.Empty);
		}

		public static void GetDetail(string productId)
		{
			UnityPlayer.UnitySendMessage(ObjectName, "OnGetDetailSuccess", JsonSerializer.Serialize(new Dictionary<string, string> { { "productId", productId } }, sJson));
		}

		/// <summary>Answers UNPAID, unless a test marked the product paid: then the receipt (purchaseInfo, signature).</summary>
		public static void Buy(string productId)
		{
			if (!sPaid.Remove(productId)) {
				UnityPlayer.UnitySendMessage(ObjectName, "OnBuyFailure", "UNPAID");
				return;
			}
			sOrderCount++;
			string purchaseInfo = JsonSerializer.Serialize(new Dictionary<string, object> {
				{ "orderId", "order." + sOrderCount },
				{ "productId", productId },
				{ "purchaseState", 0 },
				{ "purchaseToken", "token." + sOrderCount },
			}, sJson);
			string receipt = JsonSerializer.Serialize(new Dictionary<string, string> { { "purchaseInfo", purchaseInfo }, { "signature", string.Empty } }, sJson);
			UnityPlayer.UnitySendMessage(ObjectName, "OnBuySuccess", receipt);
		}
	}
}
