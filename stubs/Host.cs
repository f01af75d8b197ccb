// Stands in for what the plugin calls of Valheim, Unity and BepInEx.
using System;
using System.Linq;
using UnityEngine;

namespace BepInEx
{
    public class BaseUnityPlugin;

    public class BepInPlugin(string guid, string name, string version) : Attribute;

    public class BepInProcess(string name) : Attribute;
}

namespace UnityEngine
{
    public enum KeyCode { None, LeftAlt, RightAlt }

    public class GameObject;

    public static class Input
    {
        public static KeyCode m_held;

        /// <summary>
        /// Only the single key stored in m_held counts as pressed, unlike Unity, which reads the
        /// real keyboard.
        /// </summary>
        public static bool GetKey(KeyCode key) => key == m_held;
    }
}

public record struct Vector2i(int x, int y);

public class UIInputHandler
{
    public GameObject gameObject = new();
}

public class InventoryGrid
{
    public Inventory m_inventory;
    public GameObject[] m_buttons;
    public int m_clicks;

    public Vector2i GetButtonPos(GameObject go) => new(Array.IndexOf(m_buttons, go), 0);

    public void OnLeftClick(UIInputHandler clickHandler) => m_clicks++;
}

public class Inventory
{
    public ItemDrop.ItemData[] m_inventory;

    public ItemDrop.ItemData GetItemAt(int x, int y) => m_inventory.ElementAtOrDefault(x);

    public float GetTotalWeight() => m_inventory.Sum(item => item.GetWeight());
}

public class ItemDrop
{
    public class ItemData(int stack, float weight)
    {
        public int m_stack = stack;

        public float GetWeight() => weight * m_stack;
    }
}

public class Player(float maxCarryWeight)
{
    public static Player m_localPlayer;

    public float GetMaxCarryWeight() => maxCarryWeight;

    /// <summary>
    /// Only lowers the stack and ignores the inventory, whereas Valheim also spawns the dropped
    /// item in the world.
    /// </summary>
    public bool DropItem(Inventory inventory, ItemDrop.ItemData item, int amount)
    {
        item.m_stack -= amount;
        return true;
    }
}
