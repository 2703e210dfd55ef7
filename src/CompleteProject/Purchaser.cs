using System;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

namespace CompleteProject
{
    public class Purchaser : MonoBehaviour, IStoreListener
    {

        public static Purchaser Instance;

        // Product IDs.
        public static string gold_40 = "gold_40";
        public static string gold_260 = "gold_260";
        public static string blue_2000 = "blue_2000";
        public static string blue_7600 = "blue_7600";
        public static string start_kit = "start_kit";
        public static string gold_inf = "gold_inf";
            
        private static IStoreController m_StoreController;          // The Unity Purchasing system.
        private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.
            
        private void Start()
        {
            if (m_StoreController == null)
            {
                InitializePurchasing();
            }
            else
            {
                OnInitialized(m_StoreController, m_StoreExtensionProvider);
            }

        }

        private void Update()
        {
            if(Main_Camera.Instance.IAP_String != "None")
            {
                BuyProductID(Main_Camera.Instance.IAP_String);

                Main_Camera.Instance.IAP_String = "None";
            }
        }

        public void InitializePurchasing() 
        {
            // If we have already connected to Purchasing ...
            if (IsInitialized())
            {
                // ... we are done here.
                return;
            }

            // Create a builder, first passing in a suite of Unity provided stores.
            var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

            // Add the products to sell / restore by way of their identifiers.
            builder.AddProduct(gold_40, ProductType.Consumable);
            builder.AddProduct(gold_260, ProductType.Consumable);
            builder.AddProduct(blue_2000, ProductType.Consumable);
            builder.AddProduct(blue_7600, ProductType.Consumable);
            builder.AddProduct(gold_inf, ProductType.NonConsumable);
            builder.AddProduct(start_kit, ProductType.NonConsumable);

            // Kick off the remainder of the set-up with an asynchrounous call, passing the configuration 
            // and this class' instance. Expect a response either in OnInitialized or OnInitializeFailed.
            UnityPurchasing.Initialize(this, builder);
        }


        private bool IsInitialized()
        {
            // Only say we are initialized if both the Purchasing references are set.
            return m_StoreController != null && m_StoreExtensionProvider != null;
        }


        public void BuyGold40()
        {
            BuyProductID(gold_40);
        }

        public void BuyGold260()
        {
            BuyProductID(gold_260);
        }


        private void BuyProductID(string productId)
        {
            // If Purchasing has been initialized ...
            if (IsInitialized())
            {
                // ... look up the Product reference with the general product identifier and the Purchasing 
                // system's products collection.
                Product product = m_StoreController.products.WithID(productId);

                // If the look up found a product for this device's store and that product is ready to be sold ... 
                if (product != null && product.availableToPurchase)
                {
                    Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                    // ... buy the product. Expect a response either through ProcessPurchase or OnPurchaseFailed 
                    // asynchronously.

                    m_StoreController.InitiatePurchase(product);
                }
                // Otherwise ...
                else
                {
                    // ... report the product look-up failure situation 
                    Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
                }
            }
            // Otherwise ...
            else
            {
                // ... report the fact Purchasing has not succeeded initializing yet.
                Debug.Log("BuyProductID FAIL. Not initialized.");
            }
        }


        // Restore purchases previously made by this customer. Some platforms automatically restore purchases, like Google. 
        // Apple currently requires explicit purchase restoration for IAP, conditionally displaying a password prompt.
        public void RestorePurchases()
        {
            // If Purchasing has not yet been set up ...
            if (!IsInitialized())
            {
                // ... report the situation and stop restoring.
                Debug.Log("RestorePurchases FAIL. Not initialized.");
                return;
            }

            // If we are running on an Apple device ... 
            if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXPlayer)
            {
                // ... begin restoring purchases
                Debug.Log("RestorePurchases started ...");

                // Fetch the Apple store-specific subsystem.
                var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
                // Begin the asynchronous process of restoring purchases. Expect a confirmation response in 
                // the Action<bool> below, and ProcessPurchase if there are previously purchased products to restore.
                apple.RestoreTransactions((result) => {
                    // The first phase of restoration. If no more responses are received on ProcessPurchase then 
                    // no purchases are available to be restored.
                    Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
                });
            }
            // Otherwise ...
            else
            {
                // We are not running on an Apple device. No work is necessary to restore purchases.
                Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
            }
        }

        //  
        // --- IStoreListener
        //

        // Unity IAP's initialization function has finished successfully. 
        public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
        {
            // Purchasing has succeeded initializing. Collect our Purchasing references.
            Debug.Log("OnInitialized: PASS");

            // Overall Purchasing system, configured with products for this application.
            m_StoreController = controller;

            // Store specific subsystem, for accessing device-specific store features.
            m_StoreExtensionProvider = extensions;

            Main_Camera.Instance.Gold_40_Price = m_StoreController.products.WithID("gold_40").metadata.localizedPriceString;
            Main_Camera.Instance.Gold_260_Price = m_StoreController.products.WithID("gold_260").metadata.localizedPriceString;
            Main_Camera.Instance.Blue_2000_Price = m_StoreController.products.WithID("blue_2000").metadata.localizedPriceString;
            Main_Camera.Instance.Blue_7600_Price = m_StoreController.products.WithID("blue_7600").metadata.localizedPriceString;
            Main_Camera.Instance.Gold_Inf_Price = m_StoreController.products.WithID("gold_inf").metadata.localizedPriceString;
            Main_Camera.Instance.Start_Kit_Price = m_StoreController.products.WithID("start_kit").metadata.localizedPriceString;
        }


        public void OnInitializeFailed(InitializationFailureReason error)
        {
            // Purchasing set-up has not succeeded. Check error for reason.
            Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
        }


        public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
        {
            // A product has been purchased by this user.
            if (String.Equals(args.purchasedProduct.definition.id, gold_40, StringComparison.Ordinal))
            {
                Debug.Log("Bought 40 Gold");
                PlayerPrefs.SetInt("Gold_Balance", (PlayerPrefs.GetInt("Gold_Balance", 0) + 40));
            }
            else if (String.Equals(args.purchasedProduct.definition.id, gold_260, StringComparison.Ordinal))
            {
                Debug.Log("Bought 260 Gold");
                PlayerPrefs.SetInt("Gold_Balance", (PlayerPrefs.GetInt("Gold_Balance", 0) + 260));
            }
            else if (String.Equals(args.purchasedProduct.definition.id, blue_2000, StringComparison.Ordinal))
            {
                Debug.Log("Bought 2000 Coins");
                PlayerPrefs.SetInt("Main_Balance", (PlayerPrefs.GetInt("Main_Balance", 0) + 2000));
            }
            else if (String.Equals(args.purchasedProduct.definition.id, blue_7600, StringComparison.Ordinal))
            {
                Debug.Log("Bought 7600 Coins");
                PlayerPrefs.SetInt("Main_Balance", (PlayerPrefs.GetInt("Main_Balance", 0) + 7600));
            }
            else if (String.Equals(args.purchasedProduct.definition.id, gold_inf, StringComparison.Ordinal))
            {
                Debug.Log("Bought Inf Gold");
                PlayerPrefs.SetInt("Gold_Balance", 2100000000);
                PlayerPrefs.SetInt("Inf_Gold", 1);
            }
            else if (String.Equals(args.purchasedProduct.definition.id, start_kit, StringComparison.Ordinal))
            {
                Debug.Log("Bought Start Kit");
                PlayerPrefs.SetInt("Start_Kit", 1);
                PlayerPrefs.SetInt("Main_Balance", (PlayerPrefs.GetInt("Main_Balance", 0) + 7600));
                PlayerPrefs.SetInt("Gold_Balance", (PlayerPrefs.GetInt("Gold_Balance", 0) + 260));
            }

            // Or ... an unknown product has been purchased by this user.
            else
            {
                Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
            }

            // Return a flag indicating whether this product has completely been received, or if the application needs 
            // to be reminded of this purchase at next app launch. Use PurchaseProcessingResult.Pending when still 
            // saving purchased products to the cloud, and when that save is delayed. 
            return PurchaseProcessingResult.Complete;
        }


        public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
        {
            // A product purchase attempt did not succeed. Check failureReason for more detail.
            Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
        }
    }
}
