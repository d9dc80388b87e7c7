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
        public Product[] all { get; }
    }

    public class Product
    {
        public ProductMetadata metadata { get; }
    }

    public class ProductMetadata
    {
        public string localizedTitle { get; }
        public string localizedPriceString { get; }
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
