/*
 * Demo screen for BillingManager. Start initializes it once, and three OnGUI buttons then request
 * a purchase or product details for the id billing_1, or a restore. Results arrive only through
 * the success and failure callbacks. The purchase callbacks do nothing, and the others only log.
 */
using UnityEngine;
using BillingLibrary;

public class BridgeBillingDemo : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        BillingManager.Initialize();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnGUI()
    {
        if (GUI.Button(new Rect(20, 20, 200, 100), "Billing test billing_1"))
        {
            BillingManager.Buy(
                "billing_1",
                (receiptJsonData) =>
                {
                    // 成功時
                },
                (result) =>
                {
                    // 失敗時
                }
            );
        }


        if (GUI.Button(new Rect(20, 140, 200, 100), "Get Detail"))
        {
            BillingManager.GetDetail(
                "billing_1",
                (productJsonData) =>
                {
                    Debug.Log("success");
                },
                (result) =>
                {
                    Debug.Log("failure");
                }
            );
        }

        if (GUI.Button(new Rect(20, 260, 200, 100), "Restore"))
        {
            BillingManager.Restore(
                (value) =>
                {
                    Debug.Log("restore" + value);

					// This runs inside the restore callback, so receipts are destroyed only after
					// Restore has reported a value.
					BillingManager.ReceiptDestroy();
                });
        }
    }
}
