/*
 * Sets the held key, carry limit and stacks from the arguments, clicks once, and prints the stack
 * counts and whether the grid's own click ran.
 */
#:project ../src/DropJustEnough/DropJustEnough.csproj
#:property PublishAot=false
using DropJustEnough;
using HarmonyLib;
using UnityEngine;

Traverse.Create(new DropJustEnoughPlugin()).Method("Awake").GetValue();
Input.m_held = Enum.Parse<KeyCode>(args[0]);
Player.m_localPlayer = new(float.Parse(args[1]));
// Each later argument is a count and a unit weight split on 'x': 3x2.5 makes a stack of 3 weighing
// 7.5 in all.
var stacks = args.Skip(2).Select(arg => arg.Split('x')).Select(stack => new ItemDrop.ItemData(int.Parse(stack[0]), float.Parse(stack[1]))).ToArray();
var handler = new UIInputHandler();
// The handler's object is the only button, so it sits at index 0 and the click targets the first
// stack.
var grid = new InventoryGrid { m_inventory = new() { m_inventory = stacks }, m_buttons = [handler.gameObject] };
grid.OnLeftClick(handler);
Console.WriteLine($"[{string.Join(" ", stacks.Select(item => item.m_stack))}] game click {grid.m_clicks > 0}");
