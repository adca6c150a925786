/*
 * Registers one non-consumable product with the store on Awake, publishes the instance in the
 * static THIS, and keeps the controller the store hands to OnInitialized. PurchaseThisProduct only
 * logs until that controller exists, then passes the id on; the store answers through
 * ProcessPurchase, which sets LevelPreferences.removeAds to 1 for that product, or through
 * OnPurchaseFailed, which only logs.
 */
using UnityEngine;
using UnityEngine.Purchasing;

public class UnityInAppsIntegration : MonoBehaviour, IStoreListener {

    public static UnityInAppsIntegration THIS;

    IStoreController controller;

    void Awake () {

        THIS = this;
        ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        builder.AddProduct("removeads", ProductType.NonConsumable);
        UnityPurchasing.Initialize(this, builder);
    }

    public void PurchaseThisProduct(string productId) {

        if (controller == null) {

            Debug.Log("The store is not ready to sell " + productId);
            return;
        }
        controller.InitiatePurchase(productId);
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions) {

        this.controller = controller;
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e) {

        if (e.purchasedProduct.definition.id == "removeads") {

            LevelPreferences.removeAds = 1;
        }
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason reason) {

        Debug.Log("Purchase of " + product.definition.id + " failed: " + reason);
    }
}
