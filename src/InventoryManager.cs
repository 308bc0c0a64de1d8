/// <summary>
/// Keeps a diamond count; AddDiamond adds any amount, including negatives.
/// </summary>
public class InventoryManager
{
    public int diamond;

    public void AddDiamond(int amount)
    {
        diamond += amount;
    }
}
