/*
 * Shop tests: the money text, opening and closing the three panels and their open buttons, buying
 * into the first free slot, the purchases of extra backpack and chest slots, the colour filters,
 * and the five seconds before the blue item shows. Two tests drive Program.Run through a reader
 * instead of Click. Their frames use real elapsed time from a Stopwatch, so one of them sleeps to
 * move that clock.
 */
using System;
using System.IO;
using System.Threading;
using Xunit;

public class ShopTests : SceneTest
{
    [Fact]
    public void Money_shows_the_balance_and_a_buy_puts_the_item_in_Slot1()
    {
        Assert.Equal("you have $100", Money);
        // BuyItemOne costs 20.
        Click("OpenShop", "BuyItemOne");
        Assert.Equal("you have $80", Money);
        Assert.Equal(new[] { "Image Of Item(Clone)" }, Items("Slot1"));
    }

    [Fact]
    public void The_start_prints_each_screen_and_names_a_button_that_is_not_on_screen()
    {
        var output = new StringWriter();
        // SellSlot1 fails because the backpack is still closed, and that line continues. The last
        // line opens the backpack, so its slots are printed.
        Program.Run(scene, new StringReader("OpenShop\nBuyItemOne\nSellSlot1\nOpenBackpack\n"), output);
        string printed = output.ToString();
        Assert.Contains("SellSlot1 is not a button on screen", printed);
        Assert.Contains("MoneyText: you have $80", printed);
        // Slot1 sits at depth 2 under BackpackPnl. Its buttons, added by the constructor, come
        // before the bought clone, which is appended last.
        Assert.Contains("    Slot1\n      SellSlot1\n      StoreItem1\n      MoveSlotOneRight\n      MoveSlotOneDown\n      Image Of Item(Clone)\n", printed.Replace("\r", ""));
    }

    [Fact]
    public void The_start_runs_the_frames_waited_before_a_click_so_the_blue_item_shows_after_five_seconds()
    {
        var output = new StringWriter();
        // Run's first frame is almost instant; the frame before the click measures the 5.5 seconds
        // the reader slept.
        Program.Run(scene, new WaitingReader(5.5, "OpenShop"), output);
        string printed = output.ToString().Replace("\r", "");
        Assert.Contains("    FilterBlueBlocks\n", printed);
        Assert.Contains("    BlueBlock\n      BuyItemFive\n", printed);
    }

    /// <summary>Gives its one line only after a wait, as a person who waits before clicking.</summary>
    class WaitingReader : StringReader
    {
        readonly double seconds;
        public WaitingReader(double seconds, string line) : base(line) => this.seconds = seconds;
        public override string ReadLine()
        {
            // Peek returns a character only while a line remains, so the final read that ends
            // Run's loop returns at once without sleeping.
            if (Peek() >= 0) Thread.Sleep(TimeSpan.FromSeconds(seconds));
            return base.ReadLine();
        }
    }

    [Theory]
    [InlineData("OpenShop", "ShopPnl", "CloseShop")]
    [InlineData("OpenBackpack", "BackpackPnl", "CloseBackpack")]
    [InlineData("OpenChest", "ChestPnl", "CloseChest")]
    public void A_panel_opens_in_place_of_its_button_and_closes_back(string open, string panel, string close)
    {
        Click(open);
        Assert.True(Active(panel));
        // The panel's own open button is the one hidden.
        Assert.False(Active(open));
        Click(close);
        Assert.False(Active(panel));
        Assert.True(Active(open));
    }

    [Theory]
    [InlineData("OpenShop", "OpenBackpack", "OpenChest")]
    [InlineData("OpenBackpack", "OpenChest", "OpenShop")]
    [InlineData("OpenShop", "OpenChest", "OpenBackpack")]
    public void Two_open_panels_hide_the_third_open_button(string first, string second, string third)
    {
        Click(first);
        Assert.True(Active(third));
        Click(second);
        Assert.False(Active(third));
        // Clicking a hidden button finds no active button and returns false.
        Assert.False(scene.Click(third));
    }

    [Theory]
    [InlineData("OpenShop", "OpenBackpack", "CloseShop", "OpenChest")]
    [InlineData("OpenBackpack", "OpenChest", "CloseBackpack", "OpenShop")]
    [InlineData("OpenChest", "OpenShop", "CloseChest", "OpenBackpack")]
    public void Closing_a_panel_brings_back_only_the_open_buttons_of_closed_panels(string first, string second, string close, string hidden)
    {
        Click(first, second);
        Click(close);
        Assert.True(Active(first));
        // The third open button returns because its panel is closed, while the second stays hidden
        // because its panel is still open.
        Assert.True(Active(hidden));
        Assert.False(Active(second));
    }

    [Theory]
    [InlineData("BuyItemOne", "Image Of Item(Clone)", 20)]
    [InlineData("BuyItemTwo", "Item2(Clone)", 15)]
    [InlineData("BuyItemThree", "Item3(Clone)", 35)]
    [InlineData("BuyItemFour", "Item4(Clone)", 10)]
    [InlineData("BuyItemFive", "Item5(Clone)", 10)]
    public void A_buy_takes_the_price_and_fills_the_first_free_slot(string buy, string item, int price)
    {
        // Past the five seconds, so BuyItemFive is visible.
        scene.Frame(PastBlueTimer);
        Click("OpenShop", buy, buy);
        Assert.Equal("you have $" + (100 - 2 * price), Money);
        Assert.Equal(new[] { item }, Items("Slot1"));
        Assert.Equal(new[] { item }, Items("Slot2"));
        Assert.Empty(Items("Slot3"));
    }

    [Theory]
    [MemberData(nameof(Buys))]
    public void A_buy_with_too_little_money_changes_nothing(string buy)
    {
        scene.Frame(PastBlueTimer);
        // 25 + 25 + 35 + 10 = 95 leaves 5, below every item's price.
        Click("OpenShop", "BuyBPClick", "BuyCSClik", "BuyItemThree", "BuyItemFour");
        Assert.Equal("you have $5", Money);
        Click(buy);
        Assert.Equal("you have $5", Money);
        // Slot1 and Slot2 hold the two items bought, so Slot3 shows whether a refused buy placed
        // anything.
        Assert.Empty(Items("Slot3"));
    }

    [Theory]
    [MemberData(nameof(Buys))]
    public void Slot5_is_reached_only_after_the_backpack_is_bought(string buy)
    {
        scene.Frame(PastBlueTimer);
        // Four Item4 leave 60, and the fifth buy is refused while slots 5 and 6 are not yet
        // bought.
        Click("OpenShop", "BuyItemFour", "BuyItemFour", "BuyItemFour", "BuyItemFour", buy);
        Assert.Equal("you have $60", Money);
        Assert.Empty(Items("Slot5"));
        Click("BuyBPClick", buy);
        Assert.Single(Items("Slot5"));
        Assert.Empty(Items("Slot6"));
    }

    [Fact]
    public void With_every_slot_full_a_buy_changes_nothing()
    {
        scene.Frame(PastBlueTimer);
        Click("OpenShop", "BuyBPClick");
        for (int i = 0; i < 6; i++) Click("BuyItemFour");
        Click("BuyItemFive");
        // 100 − 25 − 6 × 10 = 15 would cover Item5, so only the lack of a free slot stops the buy.
        Assert.Equal("you have $15", Money);
        for (int slot = 1; slot <= 6; slot++) Assert.Equal(new[] { "Item4(Clone)" }, Items("Slot" + slot));
    }

    [Fact]
    public void Buying_the_backpack_shows_the_last_slots_and_their_move_buttons()
    {
        Click("OpenShop", "OpenBackpack");
        Assert.False(Active("Slot5"));
        Click("BuyBPClick");
        Assert.Equal("you have $75", Money);
        foreach (string shown in new[] { "Slot5", "Slot6", "MoveSlot3Down", "MoveSlot4Down" }) Assert.True(Active(shown));
        Assert.False(Active("BuyBPClick"));
        Click("CloseBackpack", "OpenBackpack");
        // The slots stay shown after the backpack is closed and opened again.
        Assert.True(Active("Slot5"));
        Assert.True(Active("Slot6"));
    }

    [Theory]
    [InlineData("BuyBPClick", "Slot5", "Slot6")]
    [InlineData("BuyCSClik", "ChestSlot5", "ChestSlot6")]
    public void Extra_slots_with_too_little_money_stay_unbought(string buy, string slot5, string slot6)
    {
        // 100 − 35 − 35 − 10 = 20, below the 25 both extra-slot buys cost.
        Click("OpenShop", "BuyItemThree", "BuyItemThree", "BuyItemFour", buy);
        Assert.Equal("you have $20", Money);
        Assert.False(Active(slot5));
        Assert.False(Active(slot6));
        Assert.True(Active(buy));
    }

    [Fact]
    public void Bought_chest_slots_show_and_take_what_the_first_four_cannot()
    {
        Click("OpenShop", "OpenBackpack");
        // The first four stores fill ChestSlot1 to ChestSlot4. The fifth item stays in Slot1, and
        // the balance drops to 50.
        for (int i = 0; i < 5; i++) Click("BuyItemFour", "StoreItem1");
        Assert.Equal(new[] { "Item4(Clone)" }, Items("Slot1"));
        Click("BuyCSClik", "CloseShop", "OpenChest");
        Assert.Equal("you have $25", Money);
        Assert.True(Active("ChestSlot5"));
        Assert.True(Active("ChestSlot6"));
        Assert.False(Active("BuyCSClik"));
        Click("StoreItem1");
        Assert.Empty(Items("Slot1"));
        Assert.Equal(new[] { "Item4(Clone)" }, Items("ChestSlot5"));
    }

    [Theory]
    [InlineData("FilterRedBlock", "RedBlock")]
    [InlineData("FilterYellowBlock", "YellowBlock")]
    [InlineData("FilterBlackBlock", "BlackBlock")]
    [InlineData("FilterGreenBlock", "GreenBlock")]
    public void A_colour_filter_shows_its_block_alone_and_FilterAllBlock_shows_all(string filter, string block)
    {
        string[] blocks = { "RedBlock", "YellowBlock", "BlackBlock", "GreenBlock" };
        scene.Frame(PastBlueTimer);
        Click("OpenShop", filter);
        // Only the chosen block among the four colours stays active; BlueBlock, past its timer, is
        // not affected by these filters.
        foreach (string other in blocks) Assert.Equal(other == block, Active(other));
        Assert.True(Active("BlueBlock"));
        Click("FilterAllBlock");
        foreach (string other in blocks) Assert.True(Active(other));
        Assert.True(Active("BlueBlock"));
        Assert.True(Active("ExtraSlots"));
        Click("FilterBlueBlocks");
        Assert.True(Active("BlueBlock"));
    }

    [Fact]
    public void The_blue_item_stays_hidden_for_the_first_five_seconds()
    {
        // The frames add up to about 4.1 seconds before the shop opens, and the later one-second
        // frame takes the total past five.
        for (int i = 0; i < 4; i++) scene.Frame(1f);
        Click("OpenShop");
        Assert.False(Active("BlueBlock"));
        Assert.False(Active("FilterBlueBlocks"));
        Click("FilterAllBlock");
        Assert.False(Active("BlueBlock"));
        Click("CloseShop");
        scene.Frame(1f);
        Click("OpenShop");
        Assert.True(Active("BlueBlock"));
        Assert.True(Active("FilterBlueBlocks"));
        Click("FilterRedBlock", "FilterAllBlock");
        Assert.True(Active("BlueBlock"));
    }
}
