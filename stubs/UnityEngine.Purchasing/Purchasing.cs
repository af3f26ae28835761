// Stand-in for Unity IAP (UnityEngine.Purchasing), a billing service that can't be had here. Not Unity's code.
// Initialize hands the listener the products the builder added; prices are the store's data, set by the
// caller with StoreService.SetPrice. A purchase is declined (unpaid) unless a test's own call approves it.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine.Purchasing
{
    public enum ProductType
    {
        Consumable,
        NonConsumable,
    }

    public enum PurchaseProcessingResult
    {
        Complete,
    }

    public enum InitializationFailureReason
    {
    }

    public enum PurchaseFailureReason
    {
        PaymentDeclined,
    }

    public interface IPurchasingModule
    {
    }

    public interface IStoreExtension
    {
    }

    public interface IAppleExtensions : IStoreExtension
    {
        void RestoreTransactions(Action<bool> callback);
    }

    public interface IExtensionProvider
    {
        T GetExtension<T>() where T : IStoreExtension;
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
    }

    public class StandardPurchasingModule : IPurchasingModule
    {
        public static StandardPurchasingModule Instance()
        {
            return new StandardPurchasingModule();
        }
    }

    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> definitions = new List<ProductDefinition>();

        /// <summary>
        /// The modules are ignored and a fresh empty builder is returned each time; in Unity IAP
        /// the module chooses the store that serves the products.
        /// </summary>
        public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest)
        {
            return new ConfigurationBuilder();
        }

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            definitions.Add(new ProductDefinition(id, type));
            return this;
        }
    }

    public class ProductDefinition
    {
        public ProductDefinition(string id, ProductType type)
        {
            this.id = id;
            storeSpecificId = id;
            this.type = type;
        }

        public string id { get; }
        public string storeSpecificId { get; }
        public ProductType type { get; }
    }

    public class ProductMetadata
    {
        public string localizedPriceString { get; internal set; } = "";
    }

    public class Product
    {
        internal Product(ProductDefinition definition)
        {
            this.definition = definition;
        }

        public ProductDefinition definition { get; }
        public ProductMetadata metadata { get; } = new ProductMetadata();
        /// <summary>
        /// Always true here; in Unity IAP the store decides whether a product can be bought.
        /// </summary>
        public bool availableToPurchase { get; } = true;
    }

    public class ProductCollection
    {
        internal readonly List<Product> all = new List<Product>();

        public Product WithID(string id)
        {
            return all.Find(p => p.definition.id == id);
        }

        public Product WithStoreSpecificID(string id)
        {
            return all.Find(p => p.definition.storeSpecificId == id);
        }
    }

    public class PurchaseEventArgs
    {
        internal PurchaseEventArgs(Product purchasedProduct)
        {
            this.purchasedProduct = purchasedProduct;
        }

        public Product purchasedProduct { get; }
    }

    public static class UnityPurchasing
    {
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            StoreService.Initialize(listener, builder);
        }
    }

    // The store's side: its price list, its answer to a purchase and the purchases it has approved.
    public static class StoreService
    {
        static readonly Dictionary<string, decimal> prices = new Dictionary<string, decimal>();
        static readonly List<string> owned = new List<string>();
        static bool approving;

        public static void SetPrice(string productId, decimal price)
        {
            prices[productId] = price;
        }

        public static bool HasPrice(string productId)
        {
            return prices.ContainsKey(productId);
        }

        // Only the tests reach this: nothing in the game, the host or its input can approve a purchase.
        internal static void ApprovePurchases(bool approve)
        {
            approving = approve;
        }

        internal static void Reset()
        {
            prices.Clear();
            owned.Clear();
            approving = false;
        }

        /// <summary>
        /// Answers at once and always succeeds, calling OnInitialized before returning. Unity IAP
        /// answers later, once the store replies, and may call OnInitializeFailed instead.
        /// </summary>
        internal static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            Controller controller = new Controller(listener);
            foreach (ProductDefinition d in builder.definitions)
            {
                Product p = new Product(d);
                // Only a priced product gets a string, formatted as US dollars whatever the
                // device's locale; in Unity IAP the store supplies it localized.
                if (prices.TryGetValue(d.id, out decimal price))
                    p.metadata.localizedPriceString = price.ToString("C", CultureInfo.GetCultureInfo("en-US"));
                controller.products.all.Add(p);
            }
            listener.OnInitialized(controller, controller);
        }

        class Controller : IStoreController, IExtensionProvider, IAppleExtensions
        {
            readonly IStoreListener listener;

            public Controller(IStoreListener listener)
            {
                this.listener = listener;
            }

            public ProductCollection products { get; } = new ProductCollection();

            public void InitiatePurchase(Product product)
            {
                if (!approving)
                {
                    listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
                    return;
                }
                if (product.definition.type != ProductType.Consumable && !owned.Contains(product.definition.id))
                    owned.Add(product.definition.id);
                listener.ProcessPurchase(new PurchaseEventArgs(product));
            }

            public T GetExtension<T>() where T : IStoreExtension
            {
                return this is T extension ? extension : default(T);
            }

            public void RestoreTransactions(Action<bool> callback)
            {
                callback(true);
                foreach (string id in owned.ToArray())
                    listener.ProcessPurchase(new PurchaseEventArgs(products.WithID(id)));
            }
        }
    }
}
