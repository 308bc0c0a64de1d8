// Stand-in for Unity IAP: only the members IAPManager calls. It never reports a payment by itself.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public enum ProductType
    {
        Consumable
    }

    public enum InitializationFailureReason
    {
    }

    public enum PurchaseFailureReason
    {
    }

    public enum PurchaseProcessingResult
    {
        Complete
    }

    public static class GooglePlay
    {
        public const string Name = "GooglePlay";
    }

    public static class AppleAppStore
    {
        public const string Name = "AppleAppStore";
    }

    public class IDs : List<(string id, string store)>
    {
        public void Add(string id, string store)
        {
            Add((id, store));
        }
    }

    public class ProductDefinition
    {
        public string id;
        public ProductType type;
        public IDs storeIds;
    }

    public class Product
    {
        public ProductDefinition definition;
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct;
    }

    public class StandardPurchasingModule
    {
        public static StandardPurchasingModule Instance()
        {
            return new StandardPurchasingModule();
        }
    }

    public class ConfigurationBuilder
    {
        public List<ProductDefinition> products = new List<ProductDefinition>();

        /// <summary>
        /// Ignores the module argument and returns a new empty builder each call.
        /// </summary>
        public static ConfigurationBuilder Instance(StandardPurchasingModule module)
        {
            return new ConfigurationBuilder();
        }

        public void AddProduct(string id, ProductType type, IDs storeIds)
        {
            products.Add(new ProductDefinition { id = id, type = type, storeIds = storeIds });
        }
    }

    public interface IStoreController
    {
    }

    public interface IExtensionProvider
    {
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args);
        void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
    }

    public class Store : IStoreController, IExtensionProvider
    {
    }

    public static class UnityPurchasing
    {
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            foreach (var product in builder.products)
            {
                Debug.Log("registered " + product.id + " " + product.type + " " + string.Join(" ", product.storeIds));
            }
            var store = new Store();
            // Reports success at once and synchronously with a fresh store, never calling
            // OnInitializeFailed, while real Unity IAP answers asynchronously after querying the
            // stores and may report failure.
            listener.OnInitialized(store, store);
        }
    }
}
