// Stand-in for Unity IAP's IAPButton (UnityEngine.Purchasing). Billing is unavailable here: a click
// on a Purchase button's Button answers onPurchaseFailed (PurchaseUnavailable) on the next frame,
// as a store answers later; nothing is ever bought.
using System;
using UnityEngine.Events;
using UnityEngine.UI;

namespace UnityEngine.Purchasing
{
    public class IAPButton : MonoBehaviour
    {
        public enum ButtonType
        {
            Purchase,
            Restore
        }

        public string productId;
        public ButtonType buttonType = ButtonType.Purchase;
        public UnityEvent<Product> onPurchaseComplete = new UnityEvent<Product>();
        public UnityEvent<Product, PurchaseFailureReason> onPurchaseFailed = new UnityEvent<Product, PurchaseFailureReason>();
        public Text priceText;

        void Awake()
        {
            Button button = GetComponent<Button>();
            if (button != null)
                button.onClick.AddListener(PurchaseProduct);
        }

        void PurchaseProduct()
        {
            if (buttonType != ButtonType.Purchase)
                return;
            Product product = new Product(productId);
            StoreAnswer.Later(() => onPurchaseFailed.Invoke(product, PurchaseFailureReason.PurchaseUnavailable));
        }

        // The store the buttons share; only its extensions are asked for.
        public class IAPButtonStoreManager
        {
            static IAPButtonStoreManager _Instance;

            public static IAPButtonStoreManager Instance
            {
                get
                {
                    if (_Instance == null)
                        _Instance = new IAPButtonStoreManager();
                    return _Instance;
                }
            }

            public IExtensionProvider ExtensionProvider { get; } = new UnavailableStore();
        }
    }
}
