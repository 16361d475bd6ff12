// Stand-in of Unity IAP (UnityEngine.Purchasing): a billing service that these machines lack. Only what the
// project's PurchaseManager calls: the store is initialized with its products and hands the purchaser its
// controller at once; a purchase asked of it answers through the purchaser's callbacks. It answers unpaid
// (OnPurchaseFailed, PurchasingUnavailable) unless a test's own call sets PaymentAllowed: then the purchase is
// paid (ProcessPurchase). No start, setting or argument of the program sets it; it grants nothing itself.
using System.Collections.Generic;
using UnityEngine.Purchasing.Extension;

namespace UnityEngine.Purchasing.Extension
{
    public interface IPurchasingModule { }
}

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable, NonConsumable }

    public enum PurchaseProcessingResult { Complete, Pending }

    public enum PurchaseFailureReason { PurchasingUnavailable }

    /// <summary>Why the store could not open; this stand-in always opens, so it names none.</summary>
    public enum InitializationFailureReason { }

    public class StandardPurchasingModule : IPurchasingModule
    {
        public static StandardPurchasingModule Instance() { return new StandardPurchasingModule(); }
    }

    public class ProductDefinition
    {
        public string id { get; }

        internal ProductDefinition(string id) { this.id = id; }
    }

    public class Product
    {
        public ProductDefinition definition { get; }

        internal Product(ProductDefinition definition) { this.definition = definition; }
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; }

        internal PurchaseEventArgs(Product product) { purchasedProduct = product; }
    }

    public class ConfigurationBuilder
    {
        internal readonly Dictionary<string, Product> products = new Dictionary<string, Product>();

        public static ConfigurationBuilder Instance(IPurchasingModule module) { return new ConfigurationBuilder(); }

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            products[id] = new Product(new ProductDefinition(id));
            return this;
        }
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product product, PurchaseFailureReason reason);
    }

    /// <summary>The store's platform extensions; this stand-in has none.</summary>
    public interface IExtensionProvider { }

    public interface IStoreController
    {
        void InitiatePurchase(string productId);
    }

    public static class UnityPurchasing
    {
        /// <summary>Whether a purchase is paid; only a test's own call sets it.</summary>
        public static bool PaymentAllowed;

        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            var store = new Store(listener, builder.products);
            listener.OnInitialized(store, store);
        }

        /// <summary>Back to a fresh start: unpaid.</summary>
        public static void Reset() { PaymentAllowed = false; }

        sealed class Store : IStoreController, IExtensionProvider
        {
            readonly IStoreListener listener;
            readonly Dictionary<string, Product> products;

            public Store(IStoreListener listener, Dictionary<string, Product> products)
            {
                this.listener = listener;
                this.products = products;
            }

            public void InitiatePurchase(string productId)
            {
                var product = products[productId];
                if (PaymentAllowed) listener.ProcessPurchase(new PurchaseEventArgs(product));
                else listener.OnPurchaseFailed(product, PurchaseFailureReason.PurchasingUnavailable);
            }
        }
    }
}
