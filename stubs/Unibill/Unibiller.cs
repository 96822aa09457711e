// Stand-in for the billing plug-in. There is no store here: it answers unpaid, so a purchase is
// refused (onPurchaseFailed), every count is 0 and nothing is ever restored. Its inventory comes
// from Resources unibillInventory.json.
using System;
using System.Linq;
using System.Text.Json;
using UnityEngine;
using Unibill.Impl;

public enum UnibillState { SUCCESS, CRITICAL_ERROR }

public class PurchasableItem
{
    public PurchasableItem(string id, string name)
    {
        Id = id;
        this.name = name;
    }

    public string Id { get; }
    public string name { get; }
}

public class PurchaseEvent
{
    public PurchaseEvent(PurchasableItem item) => PurchasedItem = item;
    public PurchasableItem PurchasedItem { get; }
}

public static class Unibiller
{
    public static Action<UnibillState> onBillerReady;
    public static Action<bool> onTransactionsRestored;
    public static Action<PurchasableItem> onPurchaseCancelled, onPurchaseFailed, onPurchaseDeferred;
    public static Action<PurchaseEvent> onPurchaseCompleteEvent;
    static PurchasableItem[] items = new PurchasableItem[0];

    public static void Initialise()
    {
        var inventory = Inventory.Read();
        items = inventory ?? new PurchasableItem[0];
        onBillerReady?.Invoke(inventory == null ? UnibillState.CRITICAL_ERROR : UnibillState.SUCCESS);
    }

    // Nothing is kept between runs, so there is nothing to clear.
    public static void clearTransactions() { }

    public static void initiatePurchase(string id, string payload = "")
    {
        var item = items.FirstOrDefault(i => i.Id == id) ?? new PurchasableItem(id, id);
        Engine.Print("billing: purchase of " + id + " refused");
        onPurchaseFailed?.Invoke(item);
    }

    public static int GetPurchaseCount(string id) => 0;
    public static int GetPurchaseCount(PurchasableItem item) => GetPurchaseCount(item.Id);
}

namespace Unibill.Impl
{
    static class Inventory
    {
        // The products listed in the inventory, or null when there is none.
        public static PurchasableItem[] Read()
        {
            if (!(Resources.Load("unibillInventory.json") is TextAsset asset)) return null;
            using var json = JsonDocument.Parse(asset.text);
            return json.RootElement.GetProperty("purchasableItems").EnumerateArray()
                .Select(p => new PurchasableItem(p.GetProperty("id").GetString(), p.GetProperty("name").GetString())).ToArray();
        }
    }
}
