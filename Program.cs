// The start: the engine's part. It sets up the game and creates the store code, and hands it no purchase.
public class Program
{
    public static void Main()
    {
        GameManager.instance = new GameManager();
        var iap = new IAPManager();
        UnityEngine.Debug.Log("IAPManager holds the controller: " + (iap.controller != null));
    }
}
