using UnityEngine;
using System;

namespace OnePF
{
    /// <summary>
    /// The billing service must be initialized with init before the other calls are made.
    /// </summary>
    public interface IOpenIAB {

        /// <summary>
        /// Initializes the billing service.
        /// </summary>
        /// <param name='options'>Initialization options</param>
        void init( Options options );

        /// <summary>
        /// Maps the store-specific SKU to OpenIAB's SKU.
        /// </summary>
        /// <param name='sku'>OpenIAB SKU</param>
        /// <param name='storeName'>Store name</param>
        /// <param name='storeSku'>Store-specific SKU</param>
        void mapSku( String sku, String storeName, String storeSku );

        /// <summary>
        /// Unbinds the billing service.
        /// </summary>
        void unbindService();  
        
        /// <summary>
        /// Determines whether subscriptions supported
        /// </summary>
        bool areSubscriptionsSupported();
        

        /// <summary>
        /// Queries the inventory.
        /// </summary>
        void queryInventory();
        

        /// <summary>
        /// Queries the inventory.
        /// </summary>
        /// <param name='inAppSkus'>in-app billing skus</param>
        void queryInventory( String[] inAppSkus );
        
        
        /// <summary>
        /// Launch purchase flow for product purchase
        /// </summary>
        /// <param name='sku'>product identifier</param>
        /// <param name='developerPayload'>Extra data which will be returned after successful purchase</param>
        void purchaseProduct( String sku, String developerPayload = "" );


        /// <summary>
        /// Launch purchase flow for subscription purchase
        /// </summary>
        /// <param name='sku'>subscription identifier</param>
        /// <param name='developerPayload'>String returned after successful purchase</param>
        void purchaseSubscription( String sku, String developerPayload = "" );


        /// <summary>
        /// Consume the given purchase.
        /// </summary>
        /// <param name='purchase'>Purchase.</param>
        void consumeProduct( Purchase purchase );


        /// <summary>
        /// Restores sku details and purchases from underlying stores
        /// </summary>
        void restoreTransactions();
                        
        /// <summary>
        /// Reports whether debug logging is currently enabled.
        /// </summary>
        bool isDebugLog();
        
        void enableDebugLogging( bool enabled );
        
        /// <summary>
        /// Same as the overload above, with a custom log tag.
        /// </summary>
        void enableDebugLogging( bool enabled, String tag );
    }
}
