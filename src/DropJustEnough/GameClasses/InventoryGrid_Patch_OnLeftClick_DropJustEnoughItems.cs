/*
 * Runs before the game's inventory-grid left-click handler. With Alt held over an occupied slot,
 * it drops just enough of that stack to bring the total weight down to the carry limit. It
 * suppresses the normal click only when something was dropped.
 */
using System;
using HarmonyLib;
using UnityEngine;

namespace DropJustEnough.GameClasses;

[HarmonyPatch(typeof(InventoryGrid), "OnLeftClick")]
public static class InventoryGrid_Patch_OnLeftClick_DropJustEnoughItems
{
    private static bool Prefix(ref InventoryGrid __instance, ref Inventory ___m_inventory, UIInputHandler clickHandler)
    {
        Vector2i buttonPos = __instance.GetButtonPos(clickHandler.gameObject);
        var item = ___m_inventory.GetItemAt(buttonPos.x, buttonPos.y);

        if (Input.GetKey(KeyCode.LeftAlt) || Input.GetKey(KeyCode.RightAlt))
        {
            if (item == null)
            {
                return true;
            }

            return !DropJustEnoughItems(___m_inventory, item);
        }

        return true;
    }

    private static bool DropJustEnoughItems(Inventory inventory, ItemDrop.ItemData item)
    {
        float totalInventoryWeight = inventory.GetTotalWeight();
        float totalDropWeight = item.GetWeight();
        float unitWeight = totalDropWeight / item.m_stack;
        float carryWeight = Player.m_localPlayer.GetMaxCarryWeight();

        float amountToDropWeight = totalInventoryWeight - carryWeight;
        // Example: inventory 320, limit 300, stack of 10 weighing 50 gives an excess of 20, so
        // ceil(20/5)=4 units drop; a stack no heavier than the excess drops whole.
        var amountToDrop = totalDropWeight > amountToDropWeight
                ? (int)Math.Ceiling(amountToDropWeight / unitWeight)
                : item.m_stack;

        return amountToDrop > 0 && Player.m_localPlayer.DropItem(inventory, item, amountToDrop);
    }
}
