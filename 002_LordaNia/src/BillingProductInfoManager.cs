/*
 * Reads billing product rows from a CSV resource once and indexes them by device type and product
 * ID. GetData returns null for an unknown pair. Clear empties the map, so the next Load parses
 * again.
 */
using UnityEngine;
using System.Collections.Generic;
using SydeRel;

public class BillingProductInfoManager : SingletonTemplate<BillingProductInfoManager>
{
		public class ProductData
		{
				public string	deviceType;
				public string	productId;
				public uint		price;
				public uint		addBillingPoint;
				public uint		addFreeBillingPoint;
				public string	billingItemName;
				public string	freeBillingItemName;
		}
		
		public enum BILLING_PRODUCT_INFO
		{
				DEVICE_TYPE = 0,	// デバイス
				PRODUCT_ID,			// アイテムのプロダクトID.
				PRICE,				// 価格.
				ADD_BILLING_POINT,	// 有料課金ポイントを追加した数.
				ADD_FREE_BILLING_POINT,	// 無料課金ポイントを追加した数.
				BILLING_ITEM_NAME,	// 有料課金通貨名を追加.
				FREE_BILLING_ITEM_NAME,	// 無料課金通貨名を追加.
		}
		
		/// <summary>
		/// Keys join device type and product ID with an underscore; device "A" and product "B" give
		/// "A_B".
		/// </summary>
		private Dictionary<string, ProductData>	mProductDataList;
		
		public BillingProductInfoManager()
		{
				mProductDataList	= new Dictionary<string, ProductData>();
		}
		
		/// <summary>
		/// ロードしたファイルを解析します.
		/// </summary>
		public void Load()
		{
				// A non-empty map means already loaded. A missing resource leaves the map empty,
				// so a later call retries.
				if(mProductDataList.Count != 0)
				{
						return;
				}
				string path = "AssetBundleData/Common/OnMemory/csv/cl_billing_product_info.csv";
				UnityEngine.Object pData = FTBSUtility.getResource(path,typeof(UnityEngine.Object));
				if(pData == (UnityEngine.Object)null)
				{
						return;
				}
				
				string str = pData.ToString();
				string [][] record = CUtility.parseCsvData(str);
				// Each row needs seven columns in enum order. uint.Parse throws on non-numeric or
				// negative text, and Add throws on a repeated device/product pair. Rows added
				// before a throw stay, which makes later Load calls return early.
				for(int i=0; i < record.Length; i++)
				{
						ProductData data = new ProductData();
						data.deviceType				= record[i][(int)BILLING_PRODUCT_INFO.DEVICE_TYPE];
						data.productId				= record[i][(int)BILLING_PRODUCT_INFO.PRODUCT_ID];
						data.price					= uint.Parse(record[i][(int)BILLING_PRODUCT_INFO.PRICE]);
						data.addBillingPoint		= uint.Parse(record[i][(int)BILLING_PRODUCT_INFO.ADD_BILLING_POINT]);
						data.addFreeBillingPoint	= uint.Parse(record[i][(int)BILLING_PRODUCT_INFO.ADD_FREE_BILLING_POINT]);
						data.billingItemName		= record[i][(int)BILLING_PRODUCT_INFO.BILLING_ITEM_NAME];
						data.freeBillingItemName	= record[i][(int)BILLING_PRODUCT_INFO.FREE_BILLING_ITEM_NAME];

						mProductDataList.Add(data.deviceType+"_"+data.productId,data);
				}
		}
		
		/// <summary>
		/// 指定した情報を返します.
		/// </summary>
		/// <returns>プロダクト情報.</returns>
		/// <param name="deviceType">デバイス.</param>
		/// <param name="productId">プロダクトID.</param>
		public ProductData GetData(string deviceType ,string productId)
		{
				ProductData data = null;
				string key = deviceType+"_"+productId;
				if(!mProductDataList.ContainsKey(key) )
				{
						return data;
				}
				data = mProductDataList[key];
				return data;
		}
		
		/// <summary>
		/// Returns the live dictionary itself, so changes made by callers affect this manager.
		/// </summary>
		public Dictionary<string, ProductData> GetDataList()
		{
				return mProductDataList;
		}
		
		/// <summary>
		/// 解放します.
		/// </summary>
		public void Clear()
		{
				if(mProductDataList != null)
				{
						mProductDataList.Clear();
				}
		}
		
}
