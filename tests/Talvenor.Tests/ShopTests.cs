/*
 * Drives the shop through scripted clicks and waits passed to Run, then checks panel texts, the
 * item system's counts and the saved prefs. Each test returns at once when InFreshGame() is true;
 * otherwise it boots the game and reaches the menu and shop through the ToMenu and ToShop scripts.
 * Buys with gold or diamonds are checked end to end, including the save written on quit.
 * Real-money buys are checked both unpaid and after AndroidJavaObject.AnswerPaidForTests(true).
 * Timed offers are seeded with a play-info save whose deadline is 300 seconds ahead, and the
 * random gift test branches on the local clock hour.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;
using Xunit;

namespace Talvenor.Tests
{
    // The shop, its gifts and packs, and real-money buys (the billing stand-in answers unpaid unless a test says paid).
    public class ShopTests : GameRun
    {
        /// <summary>
        /// Waits 11 seconds for loading, clicks through the cover and waits 3 more. Commands are
        /// separated by newlines, so each script appended to this one starts with a newline.
        /// </summary>
        const string ToMenu = "wait 11\nclick CoverPanel/Cover_ban/Cover_07\nwait 3";
        /// <summary>
        /// Main_09 on the main panel opens the shop.
        /// </summary>
        const string ToShop = ToMenu + "\nclick NewMainPanel/Main_09\nwait 1";
        // Shop list on a new game: 0 = 1001 (60 diamonds, 6 yuan), 2 = 1003 (gold for 60 diamonds),
        // 4 = 1005 (12 fragments for 1000 gold), 6 = banner of the once-only chest 1011 (6 yuan).
        const string BuyFragments = "\nclick ShopPanel/Shop_02/4\nwait 1\nclick FishPropPanel/fish_tanchu_1/button_04\nwait 1";

        /// <summary>
        /// Looks up a UI object by its panel/child path; the tests compare the result with null to
        /// tell whether a panel is open.
        /// </summary>
        static GObject Find(string path) { return Player.Game.FindObject(path); }
        static string Text(string path) { return Find(path).text; }
        /// <summary>
        /// Read from the item system on each access, so each assert sees the counts left by the
        /// last Run.
        /// </summary>
        static int Gold { get { return ItemSystem.GetInstance().GoldCount; } }
        static int Diamonds { get { return ItemSystem.GetInstance().DiamondCount; } }

        /// <summary>
        /// Buys entry 4, which costs 1000 gold for 12 fragments. The popup shows X12 and the price
        /// 1000. Confirming and closing the shop leaves 2000 − 1000 = 1000 gold on the menu. After
        /// quitting, the saved item list holds 1000 of item 102 and 12 of item 4001004.
        /// </summary>
        [Fact]
        public void BuyingWithGoldTakesTheGoldAddsTheGoodsAndSavesThem()
        {
            if (InFreshGame()) return;
            Boot();
            Run(ToShop + "\nclick ShopPanel/Shop_02/4\nwait 1");
            Assert.Equal("X12", Text("FishPropPanel/fish_tanchu_1/list_jiangli/0/Aquariu_Eject_01_16"));
            Assert.Equal("1000", Text("ShopPanel/Shop_03/Chest_Title_01_02/currency_05"));

            // button_04 confirms the buy, and Chest_Title_01_03 closes the shop and returns to the
            // main panel.
            Run("click FishPropPanel/fish_tanchu_1/button_04\nwait 1\nclick ShopPanel/Shop_03/Chest_Title_01_03\nwait 1");
            Assert.Null(Find("ShopPanel"));
            Assert.Equal("1000", Text("NewMainPanel/Main_03/currency_05"));

            Player.Game.Quit();
            Engine.Reset(SaveFolder); // what the next start reads
            // The item list is stored as JSON under GamePrefs.itemdata and is read back after the
            // reset rather than from memory.
            List<ItemData> saved = Tools.JsonToObject<List<ItemData>>(PlayerPrefs.GetString(GamePrefs.itemdata));
            Assert.Equal(1000, saved.Find(i => i.m_itemId == 102).m_haveNum);
            Assert.Equal(12, saved.Find(i => i.m_itemId == 4001004).m_haveNum);
        }

        /// <summary>
        /// A new game starts with 2000 gold and 0 diamonds, so entry 2 (gold for 60 diamonds) opens
        /// the diamond gift shop_ban_14 instead of buying. Two fragment buys then spend 2 × 1000
        /// gold down to 0 and give 2 × 12 = 24 ToolClip. A third try at entry 4 therefore opens the
        /// gold gift shop_ban_15.
        /// </summary>
        [Fact]
        public void NotEnoughDiamondsOrGoldOffersTheMatchingGiftAndTakesNothing()
        {
            if (InFreshGame()) return;
            Boot();
            Run(ToShop + "\nclick ShopPanel/Shop_02/2\nwait 1");
            Assert.Equal(UIPackage.GetItemURL("Shop", "shop_ban_14"), Find("Gift2Panel/gift/zzq_libao").icon);
            Assert.Equal("现价:6元", Text("Gift2Panel/gift/font_xianjia"));
            Assert.Equal(2000, Gold);
            Assert.Equal(0, Diamonds);

            // The gift is closed first so that the fragment clicks reach the shop beneath it.
            Run("click Gift2Panel/gift/btn_close\nwait 1" + BuyFragments + BuyFragments + "\nclick ShopPanel/Shop_02/4\nwait 1");
            Assert.Equal(UIPackage.GetItemURL("Shop", "shop_ban_15"), Find("Gift2Panel/gift/zzq_libao").icon);
            Assert.Equal(0, Gold);
            Assert.Equal(24, ItemSystem.GetInstance().ToolClip);
        }

        /// <summary>
        /// Clicks entry 0 (diamonds for 6 yuan), the chest banner 6 and the diamond gift's buy
        /// button. With billing unpaid, no reward popup opens and the gift stays open. Nothing is
        /// granted, and RechargeData stays NORECHARGE.
        /// </summary>
        [Fact]
        public void RealMoneyBuysEndUnpaidWithNothingGranted()
        {
            if (InFreshGame()) return;
            Boot();
            Run(ToShop + "\nclick ShopPanel/Shop_02/0\nwait 1\nclick ShopPanel/Shop_02/6\nwait 1"
                + "\nclick ShopPanel/Shop_02/2\nwait 1\nclick Gift2Panel/gift/Open_06\nwait 1");
            Assert.Null(Find("FishPropPanel"));
            Assert.NotNull(Find("Gift2Panel"));
            Assert.Equal(0, Diamonds);
            Assert.Equal(0, ItemSystem.GetInstance().ToolClip);
            Assert.Equal(RechargeType.NORECHARGE, ShopSystem.GetInstance().RechargeData);
            // Seven children means the once-only chest banner is still listed after its unpaid
            // attempt. A paid buy in OnceOnlyGoodsAreHiddenAfterTheirPurchase leaves 6.
            Assert.Equal(7, Find("ShopPanel/Shop_02").asCom.numChildren);
        }

        /// <summary>
        /// With billing answering paid, entry 0 grants its 60 diamonds at once. They show in the
        /// popup and in the menu's currency_06, and RechargeData becomes RECHARGE.
        /// </summary>
        [Fact]
        public void RealMoneyBuyIsGrantedWhenBillingAnswersPaid()
        {
            if (InFreshGame()) return;
            Boot();
            AndroidJavaObject.AnswerPaidForTests(true);
            Run(ToShop + "\nclick ShopPanel/Shop_02/0\nwait 1");
            Assert.Equal("X60", Text("FishPropPanel/fish_tanchu_1/list_jiangli/0/Aquariu_Eject_01_16"));
            Assert.Equal(60, Diamonds);
            Assert.Equal("60", Text("NewMainPanel/Main_03/currency_06"));
            Assert.Equal(RechargeType.RECHARGE, ShopSystem.GetInstance().RechargeData);
        }

        /// <summary>
        /// The paid chest 1011 grants 50 diamonds, and its banner leaves the shop list, taking it
        /// from 7 to 6 children. Closing the shop and opening it again still shows 6.
        /// </summary>
        [Fact]
        public void OnceOnlyGoodsAreHiddenAfterTheirPurchase()
        {
            if (InFreshGame()) return;
            Boot();
            AndroidJavaObject.AnswerPaidForTests(true);
            Run(ToShop + "\nclick ShopPanel/Shop_02/6\nwait 1");
            Assert.Equal("X50", Text("FishPropPanel/fish_tanchu_1/list_jiangli/0/Aquariu_Eject_01_16"));
            Assert.Equal(50, Diamonds);
            Assert.Equal(6, Find("ShopPanel/Shop_02").asCom.numChildren);

            Run("click FishPropPanel/fish_tanchu_1/button_04\nwait 1\nclick ShopPanel/Shop_03/Chest_Title_01_03\nwait 1\nclick NewMainPanel/Main_09\nwait 1");
            Assert.Equal(6, Find("ShopPanel/Shop_02").asCom.numChildren);
        }

        /// <summary>
        /// Seeds the play-info save with tryTalvenor set and a discount deadline 300 seconds ahead,
        /// so the TryGift4 offer is up after loading. Unpaid, the 18-yuan gift grants neither role
        /// 701003 nor gold, and its second button closes it. The shop's first entry then shows the
        /// same 18-yuan price. Paid, the gift grants the role and 5000 gold (2000 + 5000 = 7000),
        /// and the offer panel goes away.
        /// </summary>
        [Fact]
        public void DiscountTimerOffersTheTryGiftWhichIsRefusedUnpaidAndGrantedPaid()
        {
            if (InFreshGame()) return;
            // Seconds since 1970, taken from local time; disTalvenorTime is written in this unit.
            long now = (long)(DateTime.Now - new DateTime(1970, 1, 1)).TotalSeconds;
            SaveBeforeStart((GamePrefs.playinfo, "{\"playerName\":\"小海星\",\"tryTalvenor\":true,\"disTalvenorTime\":" + (now + 300) + "}"));
            Boot();
            Run("wait 11\nclick TryGift4Panel/shop_button_shiwan\nwait 1\nclick Gift3Panel/shop_ban_shiwan_01/shop_button_new\nwait 1");
            Assert.Equal("18元", Text("Gift3Panel/shop_ban_shiwan_01/font_xianjia"));
            Assert.False(RoleSystem.GetInstance().GetRoleData(701003).have);
            Assert.Equal(2000, Gold);

            Run("click Gift3Panel/shop_ban_shiwan_01/shop_button_new_1\nwait 1");
            Assert.Null(Find("Gift3Panel"));
            Run("click NewMainPanel/Main_09\nwait 1");
            Assert.Equal("18元", Text("ShopPanel/Shop_02/0/n5/title_01"));

            // Set only at this point, so every attempt above ran unpaid.
            AndroidJavaObject.AnswerPaidForTests(true);
            Run("click ShopPanel/Shop_03/Chest_Title_01_03\nwait 1\nclick TryGift4Panel/shop_button_shiwan\nwait 1"
                + "\nclick Gift3Panel/shop_ban_shiwan_01/shop_button_new\nwait 1\nclick ModelPropPanel/get\nwait 1");
            Assert.Equal("X5000", Text("FishPropPanel/fish_tanchu_1/list_jiangli/0/Aquariu_Eject_01_16"));
            Assert.True(RoleSystem.GetInstance().GetRoleData(701003).have);
            Assert.Equal(7000, Gold);
            Assert.Null(Find("TryGift4Panel"));
        }

        /// <summary>
        /// Uses the same 300-second deadline but without tryTalvenor. After the 11 seconds of
        /// loading the offer shows its countdown, and 300 more seconds of waiting close the offer.
        /// </summary>
        [Fact]
        public void TheDiscountOfferClosesWhenItsTimerRunsOut()
        {
            if (InFreshGame()) return;
            long now = (long)(DateTime.Now - new DateTime(1970, 1, 1)).TotalSeconds;
            SaveBeforeStart((GamePrefs.playinfo, "{\"playerName\":\"小海星\",\"disTalvenorTime\":" + (now + 300) + "}"));
            Boot();
            Run("wait 11");
            Assert.StartsWith("04o", Text("TryGift4Panel/shop_button_shiwan/font_time"));
            Run("wait 300");
            Assert.Null(Find("TryGift4Panel"));
        }

        /// <summary>
        /// The random gift button is visible only from 11:00 to 12:59 and from 18:00 to 19:59 local
        /// time. Outside those hours the test ends after checking that the button is hidden. Within
        /// them, an unpaid buy opens no reward popup, the price text ends in 元, and closing removes
        /// the panel.
        /// </summary>
        [Fact]
        public void TheRandomGiftShowsOnlyInItsHours()
        {
            if (InFreshGame()) return;
            Boot();
            Run(ToMenu + "\nwait 1");
            int hour = DateTime.Now.Hour;
            bool inHours = (hour >= 11 && hour < 13) || (hour >= 18 && hour < 20);
            Assert.Equal(inHours, Find("NewMainPanel/btn_random").visible);
            if (!inHours) return;

            Run("click NewMainPanel/btn_random\nwait 1\nclick RandomGiftPanel/gift/Open_06\nwait 1");
            Assert.Null(Find("FishPropPanel"));
            Assert.EndsWith("元", Text("RandomGiftPanel/gift/font_xianjia"));
            Run("click RandomGiftPanel/gift/btn_close\nwait 1");
            Assert.Null(Find("RandomGiftPanel"));
        }
    }
}
