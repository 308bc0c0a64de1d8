/*
 * Registers five consumable diamond packs with Unity IAP on construction, each using the same ID
 * on Google Play and the Apple App Store, then starts store initialization with this object as the
 * listener. Once the store is ready, its controller is kept in a public field for making
 * purchases. Each completed purchase is matched by exact product ID to a diamond amount, which is
 * credited through the game's inventory, announced and saved before the purchase is reported
 * complete.
 */
using UnityEngine;
using UnityEngine.Purchasing;

public class IAPManager : IStoreListener
{
    public IAPManager()
    {
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        builder.AddProduct(dia1, ProductType.Consumable, new IDs()
            {
                { dia1, GooglePlay.Name },
                { dia1, AppleAppStore.Name },
            });
        builder.AddProduct(dia2, ProductType.Consumable, new IDs()
            {
                { dia2, GooglePlay.Name },
                { dia2, AppleAppStore.Name },
            });
        builder.AddProduct(dia3, ProductType.Consumable, new IDs()
            {
                { dia3, GooglePlay.Name },
                { dia3, AppleAppStore.Name },
            });
        builder.AddProduct(dia4, ProductType.Consumable, new IDs()
            {
                { dia4, GooglePlay.Name },
                { dia4, AppleAppStore.Name },
            });
        builder.AddProduct(dia5, ProductType.Consumable, new IDs()
            {
                { dia5, GooglePlay.Name },
                { dia5, AppleAppStore.Name },
            });
        // Initialization is asynchronous, so controller stays null until OnInitialized runs, and
        // purchases must wait for it.
        UnityPurchasing.Initialize(this, builder);
    }
    /// <summary>
    /// Static initializers run before any instance is constructed, so the constructor already sees
    /// these IDs.
    /// </summary>
    private static string dia1 = "10_diamond";
    private static string dia2 = "80_diamond";
    private static string dia3 = "200_diamond";
    private static string dia4 = "400_diamond";
    private static string dia5 = "900_diamond";
    public IStoreController controller;
    /// <summary>
    /// 初始化成功的回调
    /// </summary>
    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        this.controller = controller;
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
    }
    /// <summary>
    /// 购买成功后
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        // An ordinal comparison needs an exact, case-sensitive match, so "10_Diamond" would fall
        // through to the error branch.
        if (string.Equals(args.purchasedProduct.definition.id, dia1, System.StringComparison.Ordinal))
        {
            GameManager.instance.inventoryManager.AddDiamond(10);
            GameManager.instance.NortificationCommon("10钻石到手\r");
        }
        else if (string.Equals(args.purchasedProduct.definition.id, dia2, System.StringComparison.Ordinal))
        {
            GameManager.instance.inventoryManager.AddDiamond(100);
            GameManager.instance.NortificationCommon("100钻石到手\r");
        }
        else if (string.Equals(args.purchasedProduct.definition.id, dia3, System.StringComparison.Ordinal))
        {
            GameManager.instance.inventoryManager.AddDiamond(260);
            GameManager.instance.NortificationCommon("260钻石到手\r");
        }
        else if (string.Equals(args.purchasedProduct.definition.id, dia4, System.StringComparison.Ordinal))
        {
            GameManager.instance.inventoryManager.AddDiamond(550);
            GameManager.instance.NortificationCommon("550钻石到手\r");
        }
        else if (string.Equals(args.purchasedProduct.definition.id, dia5, System.StringComparison.Ordinal))
        {
            GameManager.instance.inventoryManager.AddDiamond(1300);
            GameManager.instance.NortificationCommon("1300钻石到手\r");
        }
        else
        {
            // An unrecognized ID still reaches the save and returns Complete, so the store treats
            // it as finished without crediting anything.
            GameManager.instance.Confirmation("错误:无法识别的商品 ID:\r\r\r\r" + args.purchasedProduct.definition.id);
        }
        // Saving before returning Complete writes the credited diamonds before the store is told
        // the purchase is done.
        GameManager.instance.Save(false);
        return PurchaseProcessingResult.Complete;
    }

    /// <summary>
    /// A failed purchase credits nothing and shows no message.
    /// </summary>
    public void OnPurchaseFailed(UnityEngine.Purchasing.Product product, PurchaseFailureReason failureReason)
    {
    }
}
