/*
 * Keeps the inventory behind a static instance and saves its diamond count as text, logging a
 * notice when asked.
 */
using System.IO;
using UnityEngine;

public class GameManager
{
    public static GameManager instance;
    public InventoryManager inventoryManager = new InventoryManager();

    public void NortificationCommon(string message)
    {
        Debug.Log(message);
    }

    public void Confirmation(string message)
    {
        Debug.Log(message);
    }

    public void Save(bool notify)
    {
        // Overwrites save.txt with only the decimal diamond total.
        File.WriteAllText(Path.Combine(Application.persistentDataPath, "save.txt"), inventoryManager.diamond.ToString());
        if (notify)
        {
            NortificationCommon("已保存");
        }
    }
}
