/*
 * Backpack and chest tests, each starting with the shop and backpack panels open after a
 * six-second frame. They cover selling, storing into the chest, returning from it, and moving
 * items between slots. Prices and balances are checked against a starting $100, and every click
 * goes through Click, which runs two frames after it.
 */
using Xunit;

public class BackpackTests : SceneTest
{
    public BackpackTests()
    {
        // The long frame comes before the shop opens, so BuyItemFive, hidden for the first five
        // seconds, can be clicked.
        scene.Frame(PastBlueTimer);
        // With two panels open OpenChest is hidden, so any test that needs the chest closes the
        // shop first.
        Click("OpenShop", "OpenBackpack");
    }

    /// <summary>Buys BuyItemFour into each slot up to the last, which gets the other buy.</summary>
    void Fill(int slots, string lastBuy = "BuyItemFour")
    {
        // Fill(3, "BuyItemOne") buys Item4 into Slot1 and Slot2, then Item1 into Slot3.
        for (int slot = 1; slot < slots; slot++) Click("BuyItemFour");
        Click(lastBuy);
    }

    [Theory]
    [MemberData(nameof(Slots))]
    public void Selling_pays_the_price_back_and_frees_the_slot_for_the_next_buy(int slot)
    {
        Click("BuyBPClick");
        Fill(slot);
        Click("SellSlot" + slot);
        Assert.Empty(Items("Slot" + slot));
        // For slot 3: 100 − 25 for the backpack − 3 × 10 for three Item4 = 45, and the sale brings
        // 55, which is 75 − 10 × 2.
        Assert.Equal("you have $" + (75 - 10 * (slot - 1)), Money);
        Click("BuyItemTwo");
        Assert.Equal(new[] { "Item2(Clone)" }, Items("Slot" + slot));
    }

    [Theory]
    [InlineData("BuyItemOne", 20)]
    [InlineData("BuyItemTwo", 15)]
    [InlineData("BuyItemThree", 35)]
    [InlineData("BuyItemFour", 10)]
    [InlineData("BuyItemFive", 10)]
    public void Each_item_sells_for_its_price(string buy, int price)
    {
        Click(buy);
        Assert.Equal("you have $" + (100 - price), Money);
        Click("SellSlot1");
        Assert.Equal("you have $100", Money);
        Assert.Empty(Items("Slot1"));
    }

    [Fact]
    public void A_click_sells_one_item_even_when_the_slot_holds_several()
    {
        Fill(3, "BuyItemOne");
        var item2 = new UnityEngine.GameObject("Item2");
        // Two extra Item2 clones are put directly under Slot3, after the bought Item1.
        UnityEngine.Object.Instantiate(item2, scene.Find("Slot3").transform, false);
        UnityEngine.Object.Instantiate(item2, scene.Find("Slot3").transform, false);
        scene.Frame(FrameTime);
        Click("SellSlot3");
        // Starting from 60 (two Item4 and one Item1), the first sale returns Item1's 20.
        Assert.Equal("you have $80", Money);
        Click("SellSlot3");
        Assert.Equal(new[] { "Item2(Clone)" }, Items("Slot3"));
        // The second sale takes one Item2 at 15, and the other Item2 stays.
        Assert.Equal("you have $95", Money);
    }

    [Theory]
    [MemberData(nameof(Slots))]
    public void An_empty_slot_sells_nothing(int slot)
    {
        Click("BuyBPClick", "SellSlot" + slot);
        // Only the backpack's 25 has been spent.
        Assert.Equal("you have $75", Money);
    }

    [Theory]
    [InlineData("StoreItem1")]
    [InlineData("MoveSlotOneRight")]
    [InlineData("MoveSlotOneDown")]
    public void A_store_or_move_from_an_empty_slot_changes_nothing(string button)
    {
        // The button is clicked while every slot is empty; StoreItem1 afterwards shows that it
        // left the slot's state working.
        Click(button, "BuyItemFour");
        Assert.Equal(new[] { "Item4(Clone)" }, Items("Slot1"));
        Assert.Empty(Items("Slot2"));
        Assert.Empty(Items("Slot3"));
        Click("StoreItem1");
        Assert.Equal(new[] { "Item4(Clone)" }, Items("ChestSlot1"));
    }

    [Theory]
    [MemberData(nameof(Slots))]
    public void Storing_moves_the_item_to_the_first_free_chest_slot_and_frees_the_backpack_slot(int slot)
    {
        Click("BuyBPClick");
        Fill(slot);
        Click("StoreItem" + slot);
        Assert.Empty(Items("Slot" + slot));
        Assert.Equal(new[] { "Item4(Clone)" }, Items("ChestSlot1"));
        Click("BuyItemTwo");
        Assert.Equal(new[] { "Item2(Clone)" }, Items("Slot" + slot));
    }

    [Fact]
    public void With_four_chest_slots_full_an_item_stays_in_the_backpack()
    {
        // Four Item4 fill ChestSlot1 to ChestSlot4. The chest's extra slots were never bought, so
        // ChestSlot5 and ChestSlot6 stay unavailable.
        Fill(4);
        for (int slot = 1; slot <= 4; slot++) Click("StoreItem" + slot);
        Click("BuyItemTwo", "StoreItem1");
        Assert.Equal(new[] { "Item2(Clone)" }, Items("Slot1"));
        for (int slot = 1; slot <= 4; slot++) Assert.Equal(new[] { "Item4(Clone)" }, Items("ChestSlot" + slot));
        Assert.Empty(Items("ChestSlot5"));
    }

    [Theory]
    [InlineData("BuyItemOne", "Image Of Item(Clone)")]
    [InlineData("BuyItemTwo", "Item2(Clone)")]
    [InlineData("BuyItemThree", "Item3(Clone)")]
    [InlineData("BuyItemFour", "Item4(Clone)")]
    [InlineData("BuyItemFive", "Item5(Clone)")]
    public void Each_item_goes_to_the_chest_and_returns_as_itself(string buy, string item)
    {
        Click(buy, "StoreItem1", "CloseShop", "OpenChest");
        Assert.Equal(new[] { item }, Items("ChestSlot1"));
        Click("ReturnSlot1");
        Assert.Equal(new[] { item }, Items("Slot1"));
        Assert.Empty(Items("ChestSlot1"));
    }

    [Theory]
    [MemberData(nameof(Slots))]
    public void Returning_moves_the_chest_item_to_the_first_free_backpack_slot_and_frees_the_chest_slot(int chestSlot)
    {
        Click("BuyCSClik");
        // Buying the chest slots lets chestSlot reach 5 and 6. For 3, two Item4 fill ChestSlot1
        // and ChestSlot2, and Item2 lands in ChestSlot3.
        for (int i = 1; i < chestSlot; i++) Click("BuyItemFour", "StoreItem1");
        // The Item4 bought last takes Slot1, so the returned item must go to Slot2, the first free
        // slot.
        Click("BuyItemTwo", "StoreItem1", "BuyItemFour", "CloseShop", "OpenChest");
        Assert.Equal(new[] { "Item2(Clone)" }, Items("ChestSlot" + chestSlot));
        Click("ReturnSlot" + chestSlot);
        Assert.Equal(new[] { "Item2(Clone)" }, Items("Slot2"));
        Assert.Empty(Items("ChestSlot" + chestSlot));
        // The slot freed by the return takes the next stored item.
        Click("StoreItem1");
        Assert.Equal(new[] { "Item4(Clone)" }, Items("ChestSlot" + chestSlot));
    }

    [Fact]
    public void With_all_six_backpack_slots_full_a_chest_item_stays()
    {
        // Item2 is stored before the backpack is filled, so it waits in ChestSlot1 while all six
        // backpack slots hold Item4.
        Click("BuyBPClick", "BuyItemTwo", "StoreItem1");
        Fill(6);
        Click("CloseShop", "OpenChest", "ReturnSlot1");
        Assert.Equal(new[] { "Item2(Clone)" }, Items("ChestSlot1"));
        for (int slot = 1; slot <= 6; slot++) Assert.Equal(new[] { "Item4(Clone)" }, Items("Slot" + slot));
    }

    [Theory]
    [InlineData("MoveSlotOneRight", 1, 2)]
    [InlineData("MoveSlotOneDown", 1, 3)]
    [InlineData("MoveSlot2Left", 2, 1)]
    [InlineData("MoveSlot2Down", 2, 4)]
    [InlineData("MoveSlot3Right", 3, 4)]
    [InlineData("MoveSlot3Up", 3, 1)]
    [InlineData("MoveSlot3Down", 3, 5)]
    [InlineData("MoveSlot4Left", 4, 3)]
    [InlineData("MoveSlot4Up", 4, 2)]
    [InlineData("MoveSlot4Down", 4, 6)]
    [InlineData("MoveSlot5Right", 5, 6)]
    [InlineData("MoveSlot5Up", 5, 3)]
    [InlineData("MoveSlot6Left", 6, 5)]
    [InlineData("MoveSlot6Up", 6, 4)]
    public void A_move_fills_an_empty_slot_and_swaps_with_a_filled_one(string move, int from, int to)
    {
        Click("BuyBPClick");
        // 100 − 25 − 15 − 5 × 10 = 10 with every slot full; only `from` holds Item2.
        for (int slot = 1; slot <= 6; slot++) Click(slot == from ? "BuyItemTwo" : "BuyItemFour");
        Click("SellSlot" + to, move);
        Assert.Equal(new[] { "Item2(Clone)" }, Items("Slot" + to));
        Assert.Empty(Items("Slot" + from));
        // Selling `to` raised the balance to 20. Item5 takes the only free slot, `from`, at 10,
        // and the second move swaps the two items.
        Click("BuyItemFive", move);
        Assert.Equal(new[] { "Item2(Clone)" }, Items("Slot" + from));
        Assert.Equal(new[] { "Item5(Clone)" }, Items("Slot" + to));
        Click("BuyItemFour");
        // With every slot full the last buy is refused, so the balance stays at 10.
        Assert.Equal("you have $10", Money);
    }
}
