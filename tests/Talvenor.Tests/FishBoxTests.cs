/*
 * Checks the aquarium boxes reached from the main menu's shuizuguan button. It covers an upgrade
 * paid in gold and then in diamonds, the refusal with a gift and shop offer when diamonds run out,
 * which box shows caught fish, the aquarium tutorial, and how the last level opens the next box.
 * Each test starts from a save written by BootReturningPlayer, with the fish tutorial done or not
 * and fish recorded as caught. It then works the panels through Run or calls FishBoxSystem
 * directly, and reads box levels, item counts and the saved fishboxdata and teachdata.
 */
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;
using Xunit;

namespace Talvenor.Tests
{
    public class FishBoxTests : GameRun
    {
        /// <summary>
        /// Box ids as given to GetFishBoxData: Coral's box is the one the tests upgrade, and
        /// Seaweed's is owned once Coral reaches level 3 (last test).
        /// </summary>
        const int Coral = 401001, Seaweed = 401002;

        // A returning player's save: named, first game played, so the menu opens after the logo without its tutorial.
        // Fish caught in runs are recorded as the run does (GamingFishMannger), once the systems are loaded.
        void BootReturningPlayer(bool fishTeachDone, params int[] caught)
        {
            SaveBeforeStart((GamePrefs.teachdata, new TeachData { m_firstGame = true, m_mission = true, m_box = true, m_fish = fishTeachDone }),
                (GamePrefs.playinfo, "{\"playerName\":\"Ann\"}"));
            Boot();
            Run("wait 1");
            // One second into the start, so FishSystem is there when the catches are recorded; the
            // other ten seconds bring up the menu.
            foreach (int fish in caught) Singleton<FishSystem>.GetInstance().OpenFish(fish, true);
            Run("wait 10");
        }

        static WaterBoxData Box(int id) { return Singleton<FishBoxSystem>.GetInstance().GetFishBoxData(id); }

        static ItemSystem Items { get { return Singleton<ItemSystem>.GetInstance(); } }

        [Fact]
        public void UpgradingTheAquariumTakesTheGoldAndSavesTheLevel()
        {
            if (InFreshGame()) return;
            BootReturningPlayer(true);
            Run("click NewMainPanel/shuizuguan\nwait 3\nclick FishPanel/btn_levelUp\nwait 5");

            Assert.Equal(2, Box(Coral).lv);
            // One upgrade takes Coral to level 2 for gold, leaving 1000, and the new level is
            // saved.
            Assert.Equal(1000, Items.GoldCount);
            Assert.Contains("{\"have\":true,\"lv\":2", PlayerPrefs.GetString(GamePrefs.fishboxdata));
            Assert.Contains("Open_03_06 GTextField \"50\"", Player.Game.Screen());
            Assert.Empty(Engine.Exceptions);
        }

        [Fact]
        public void WithoutEnoughDiamondsTheUpgradeIsRefusedAndTheGiftOrShopOffered()
        {
            if (InFreshGame()) return;
            BootReturningPlayer(true);
            // A second upgrade with no diamonds: Coral stays at 2, gold and diamonds are
            // unchanged, and the gift panel offers shop_ban_14.
            Run("click NewMainPanel/shuizuguan\nwait 3\nclick FishPanel/btn_levelUp\nwait 5\nclick FishPanel/btn_levelUp\nwait 1");

            Assert.Equal(2, Box(Coral).lv);
            Assert.Equal(0, Items.DiamondCount);
            Assert.Equal(1000, Items.GoldCount);
            Assert.Equal(UIPackage.GetItemURL("Shop", "shop_ban_14"), Player.Game.FindObject("Gift2Panel/gift/zzq_libao").icon);

            // The plus button by the count opens the shop.
            Run("click FishPanel/Aquarium_01_01/Chest_Title_01_02/btn_plus\nwait 1");
            Assert.NotNull(GameObject.Find("ShopPanel"));
        }

        [Fact]
        public void FishCaughtInRunsLiveInTheirOwnedAquarium()
        {
            if (InFreshGame()) return;
            BootReturningPlayer(true, 501001, 502001);
            Run("click NewMainPanel/shuizuguan\nwait 3");

            var boxes = (GComponent)Player.Game.FindObject("FishPanel/list_fishbox");
            // Only the first box shows a fish, and it is 501001; 502001, also caught, shows in
            // neither list.
            Assert.Equal(1, ((GComponent)boxes.GetChildAt(0)).GetChild("con_fish").asCom.numChildren);
            Assert.Equal(0, ((GComponent)boxes.GetChildAt(1)).GetChild("con_fish").asCom.numChildren);
            Assert.Equal(501001, GameObject.Find("Fish_01").GetComponent<FishAction>().FishId);
            Assert.Empty(Engine.Exceptions);
        }

        [Fact]
        public void TheAquariumTutorialLeadsThroughAnUpgradeAndIsSavedDone()
        {
            if (InFreshGame()) return;
            BootReturningPlayer(false, 501001);
            Run("click NewMainPanel/shuizuguan\nwait 3");
            // With m_fish unset the aquarium opens on its tutorial.
            Assert.Contains("水族箱里的鱼会产出金币", Player.Game.Screen());

            // Four clicks page through the text; the highlighted spots 07 to 09 then lead through
            // the upgrade.
            Run("click TeachPanel\nwait 1\nclick TeachPanel\nwait 1\nclick TeachPanel\nwait 1\nclick TeachPanel\nwait 1\n" +
                "click TeachPanel/Jiaoxue_07\nwait 5\nclick TeachPanel/Jiaoxue_08\nwait 1\nclick TeachPanel/Jiaoxue_09\nwait 2");

            // The tutorial's upgrade leaves Coral at 2, marks m_fish done in memory and in the
            // save, and closes FishPanel.
            Assert.Equal(2, Box(Coral).lv);
            Assert.True(Singleton<TeachSystem>.GetInstance().GetData().m_fish);
            Assert.Contains("\"m_fish\":true", PlayerPrefs.GetString(GamePrefs.teachdata));
            Assert.Null(GameObject.Find("FishPanel"));
        }

        [Fact]
        public void TheLastLevelOpensTheNextAquariumAndOnlyOwnedOnesLevelUp()
        {
            if (InFreshGame()) return;
            BootReturningPlayer(true);
            FishBoxSystem boxes = Singleton<FishBoxSystem>.GetInstance();
            // 100 diamonds (item 101), enough to pay the diamond-priced level.
            Items.PlusItem(101, 100);

            // Seaweed's box does not level up here; it stays at 1.
            boxes.FishBoxLevelUp(Seaweed);
            Assert.Equal(1, Box(Seaweed).lv);

            // After three calls Coral is at 3 with 50 of the 100 diamonds spent, and by then
            // Seaweed's box is owned and map lock 3 is set.
            boxes.FishBoxLevelUp(Coral);
            boxes.FishBoxLevelUp(Coral);
            boxes.FishBoxLevelUp(Coral);
            Assert.Equal(3, Box(Coral).lv);
            Assert.Equal(50, Items.DiamondCount);
            Assert.True(Box(Seaweed).have);
            Assert.True(Singleton<LevelSystem>.GetInstance().GetMapLock(3));
        }
    }
}
