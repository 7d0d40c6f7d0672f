using System;
using System.Collections.Generic;

namespace OnePF
{
    /// <summary>
    /// How the store to bill through is chosen.
    /// </summary>
    public enum SearchStrategy
    {
        INSTALLER                   = 0,
        BEST_FIT                    = 1,
        INSTALLER_THEN_BEST_FIT     = 2
    };

    /// <summary>
    /// How store keys given in the options are checked.
    /// </summary>
    public enum OptionsVerifyMode
    {
        VERIFY_EVERYTHING           = 0,
        VERIFY_SKIP                 = 1,
        VERIFY_ONLY_KNOWN           = 2
    };

    /// <summary>
    /// Settings handed to IOpenIAB.init.
    /// </summary>
    public class Options
    {
        // Store name to the key of that store.
        public Dictionary<String, String> storeKeys = new Dictionary<String, String>();
        public OptionsVerifyMode verifyMode;
        public SearchStrategy storeSearchStrategy;
    }

    /// <summary>
    /// A purchase, handed to IOpenIAB.consumeProduct.
    /// </summary>
    public class Purchase
    {
        public String sku;
        // The extra data given to the purchase flow, returned after a successful purchase.
        public String developerPayload;
    }
}
