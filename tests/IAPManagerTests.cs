/*
 * Checks that a new IAPManager keeps a controller and that ProcessPurchase credits each pack's
 * diamonds, saves them and returns Complete; xUnit runs the constructor per test, so each starts
 * from a fresh GameManager with zero diamonds.
 */
using System.IO;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class IAPManagerTests
{
    public IAPManagerTests()
    {
        GameManager.instance = new GameManager();
    }

    [Fact]
    public void StartKeepsController()
    {
        Assert.NotNull(new IAPManager().controller);
    }

    /// <summary>
    /// An unknown id expects no credit, yet still a Complete result and a saved 0.
    /// </summary>
    [Theory]
    [InlineData("10_diamond", 10)]
    [InlineData("80_diamond", 100)]
    [InlineData("200_diamond", 260)]
    [InlineData("400_diamond", 550)]
    [InlineData("900_diamond", 1300)]
    [InlineData("unknown", 0)]
    public void PurchaseCreditsPackAndSaves(string id, int diamonds)
    {
        var args = new PurchaseEventArgs { purchasedProduct = new Product { definition = new ProductDefinition { id = id } } };
        Assert.Equal(PurchaseProcessingResult.Complete, new IAPManager().ProcessPurchase(args));
        Assert.Equal(diamonds, GameManager.instance.inventoryManager.diamond);
        Assert.Equal(diamonds.ToString(), File.ReadAllText(Path.Combine(Application.persistentDataPath, "save.txt")));
    }
}
