// Stand-in for Unity IAP (UnityEngine.Purchasing) and Unity Ads (UnityEngine.Advertisements): no store and
// no ads are reached. Written for this project from its callers; not Unity's code.
using System;

namespace UnityEngine.Purchasing
{
    public class IAPButton : MonoBehaviour
    {
        public class IAPButtonStoreManager
        {
            private static readonly IAPButtonStoreManager instance = new IAPButtonStoreManager();
            private IAPButtonStoreManager() { }
            public static IAPButtonStoreManager Instance { get { return instance; } }
            // null: the store answers unpaid. Only a test's own code sets it.
            public IStoreController StoreController { get; set; }
        }
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
    }

    public class ProductCollection
    {
        private readonly Product[] _all;
        public ProductCollection(Product[] all) { _all = all; }
        public Product[] all { get { return _all; } }
    }

    public class Product
    {
        private readonly ProductMetadata _metadata;
        public Product(ProductMetadata metadata) { _metadata = metadata; }
        public ProductMetadata metadata { get { return _metadata; } }
    }

    public class ProductMetadata
    {
        private readonly string _title, _price;
        public ProductMetadata(string localizedTitle, string localizedPriceString) { _title = localizedTitle; _price = localizedPriceString; }
        public string localizedTitle { get { return _title; } }
        public string localizedPriceString { get { return _price; } }
    }
}

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        // Shows no ad: reports Finished at once.
        public static void Show(string placementId, ShowOptions options)
        {
            if (options != null && options.resultCallback != null) options.resultCallback(ShowResult.Finished);
        }
    }
}
