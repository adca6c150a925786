// Stand-in for Unity IAP and the app store behind it: the store starts at once and answers
// every purchase unpaid. Only a test's own call sets UnityPurchasing.paid, to pay.
using System.Collections.Generic;

namespace UnityEngine.Purchasing {

    public enum ProductType { Consumable, NonConsumable }

    public enum PurchaseFailureReason { PaymentDeclined }

    public enum PurchaseProcessingResult { Complete }

    public interface IExtensionProvider {
    }

    public interface IStoreController {

        void InitiatePurchase(string productId);
    }

    public interface IStoreListener {

        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product product, PurchaseFailureReason reason);
    }

    public class ProductDefinition {

        public string id;
    }

    public class Product {

        public ProductDefinition definition = new ProductDefinition();
    }

    public class PurchaseEventArgs {

        public Product purchasedProduct;
    }

    public class StandardPurchasingModule {

        public static StandardPurchasingModule Instance() {
            return new StandardPurchasingModule();
        }
    }

    public class ConfigurationBuilder {

        internal Dictionary<string, Product> products = new Dictionary<string, Product>();

        public static ConfigurationBuilder Instance(StandardPurchasingModule module) {
            return new ConfigurationBuilder();
        }

        public ConfigurationBuilder AddProduct(string id, ProductType type) {
            products[id] = new Product { definition = { id = id } };
            return this;
        }
    }

    public static class UnityPurchasing {

        public static bool paid;

        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder) {
            // The listener is told the store is ready inside this call; real Unity IAP answers
            // later, once the store has connected.
            listener.OnInitialized(new Store { listener = listener, products = builder.products }, null);
        }

        class Store : IStoreController {

            public IStoreListener listener;
            public Dictionary<string, Product> products;

            public void InitiatePurchase(string productId) {
                Product product = products[productId];
                if (paid) {
                    // The returned result is ignored here, whereas Unity IAP keeps a purchase
                    // answered with Pending open until it is confirmed.
                    listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product });
                }
                else {
                    listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
                }
            }
        }
    }
}
