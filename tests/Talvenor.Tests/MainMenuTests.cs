/*
 * Runs the main menu of a returning player through scripted commands and checks both the screen
 * text and the game's singletons. Each test opens in a fresh game, writes a save before the start
 * with BootReturning, clicks into the menu, then drives panels with command scripts from Run,
 * whose output holds "panel" lines and "no such object" errors. Item counts are taken before and
 * after an action with Counts, and AssertOneOfEachGroupAdded checks that the difference matches
 * one roll from each random group of a box type. WinARace feeds a finished race into the menu
 * scene for the tutorial tests.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Talvenor.Tests
{
    // The main menu of a returning player: its screens, Esc, settings, video rewards, boxes and the box tutorial.
    public class MainMenuTests : GameRun
    {
        /// <summary>
        /// Enters the menu from the cover screen without adding mission boxes, for a second Boot
        /// within the same test.
        /// </summary>
        const string ToMenu = "wait 11\nclick CoverPanel/Cover_ban/Cover_07\nwait 3";

        // A returning player's save, written before the start: the first tutorials done, and the test's boxes.
        void BootReturning(TeachData teach = null, AllBoxData boxes = null, int missionBoxes = 0)
        {
            // Without a given TeachData, the save marks the first game, box and rank tutorials as
            // done, so none of them interrupts the menu.
            var saves = new List<(string, object)> { (GamePrefs.teachdata, teach ?? new TeachData { m_firstGame = true, m_box = true, m_rank = true }) };
            // Box data is written only when a test supplies it; otherwise the save has no entry
            // under that key.
            if (boxes != null) saves.Add((GamePrefs.boxdata, boxes));
            SaveBeforeStart(saves.ToArray());
            Boot();
            // Mission boxes are added after the start's wait and before the cover click, so the
            // menu opens with them already held; with the default of 0, PlusItem gets a zero
            // count.
            Run("wait 11");
            Items.PlusItem(MissionBox, missionBoxes);
            Run("click CoverPanel/Cover_ban/Cover_07\nwait 3");
        }

        static ItemSystem Items { get { return Singleton<ItemSystem>.GetInstance(); } }
        static BoxSystem Boxes { get { return Singleton<BoxSystem>.GetInstance(); } }
        const int MissionBox = 9002001;

        /// <summary>
        /// Maps every item id in the game's item table to the count held, so two snapshots can be
        /// compared key by key.
        /// </summary>
        static Dictionary<int, int> Counts()
        {
            return ReadXml.Instance.m_GameItem.Keys.ToDictionary(id => id, id => Items.GetItemData(id).m_haveNum);
        }

        // What was added is one item of each random group of the box type (the type digit of the box's item id).
        static void AssertOneOfEachGroupAdded(BoxType type, Dictionary<int, int> before, Dictionary<int, int> after)
        {
            // Keeps only the items whose count changed, as deltas: a count going from 3 to 5 gives
            // 2, and one going from 1 to 0 gives -1.
            var added = after.Where(c => c.Value != before[c.Key]).ToDictionary(c => c.Key, c => c.Value - before[c.Key]);
            // The box type digit is the thousands digit of the box id: an id of 9002001 gives
            // 9002001 / 1000 = 9002, then 9002 % 10 = 2.
            var groups = ReadXml.Instance.m_randomGroup.Values.Where(g => g.box_type == SystemTools.GetBoxId(type) / 1000 % 10)
                .Select(g => ReadXml.Instance.m_randomItem.Values.Where(r => r.roulette_group_id == g.random_item_id).ToList()).ToList();
            // The check pairs exactly two groups, so a type with one group or with three fails
            // here instead of being checked partially.
            Assert.Equal(2, groups.Count);
            // Passes if some choice a from the first group and b from the second adds up exactly
            // to what was added.
            Assert.Contains(groups[0], a => groups[1].Any(b =>
            {
                var rolled = new Dictionary<int, int> { [a.item_id] = a.item_count };
                // When both rolls give the same item, their counts are summed into one entry: a of
                // item 5 ×3 and b of item 5 ×2 give {5: 5}; different items give two entries.
                rolled[b.item_id] = (a.item_id == b.item_id ? a.item_count : 0) + b.item_count;
                // Comparing the counts as well as each value makes the match exact, so an extra
                // changed item elsewhere fails the test.
                return rolled.Count == added.Count && rolled.All(r => added.TryGetValue(r.Key, out int n) && n == r.Value);
            }));
        }

        [Fact]
        public void EveryMenuButtonOpensItsScreenAndClosesBackToTheMenu()
        {
            if (InFreshGame()) return;
            BootReturning();
            // Each row gives the button under NewMainPanel, the panel it should open, and the
            // close button's path inside that panel.
            string[,] screens =
            {
                { "Main_09", "ShopPanel", "Shop_03/Chest_Title_01_03" },
                { "Main_03/btn_plus2", "ShopPanel", "Shop_03/Chest_Title_01_03" },
                { "Main_05", "BoxPanel", "Chest_02/Chest_Title_01_03" },
                { "Task_Button_new", "TaskPanel", "task/Task_Eject_new/Task_Eject_10" },
                { "Main_19", "SetPanel", "Set_1/Set_04" },
                { "Main_20", "RankPanel", "Rank_1/Rank_08" },
                { "n98", "NewRankPanel", "phb_main_1/phb_button_04" },
                { "shuizuguan", "FishPanel", "Aquarium_01_01/Chest_Title_01_03" },
                { "Main_10_1", "HelpPanel", "talk_help_1/Rank_08" },
                { "m_Info", "HelpPanel", "talk_help_1/Rank_08" },
                { "sign", "HuoDongPanel", "Huodong_main_1/buttonclose" },
                { "btn_recharge", "HuoDongPanel", "Huodong_main_1/buttonclose" },
                { "graph_touchRole", "PeoplePanel", "People_01/Chest_Title_02_02" },
                { "graph_touchMotor", "MotorUpPanel", "People_01/Chest_Title_02_02" },
                { "Main_11\nwait 2\nclick NewMainPanel/n100", "MapPanel", "button_close" },
            };
            for (int i = 0; i < screens.GetLength(0); i++)
            {
                string panel = screens[i, 1];
                Assert.True(Run("click NewMainPanel/" + screens[i, 0] + "\nwait 2\nscreen").Contains("panel " + panel), panel);
                string back = Run("click " + panel + "/" + screens[i, 2] + "\nwait 2\nscreen");
                // The panel must be gone and the menu back on screen; the panel name is passed as
                // the failure message so a bad row is named.
                Assert.True(!back.Contains("panel " + panel) && back.Contains("panel NewMainPanel"), panel);
            }
            // Main_12 is clicked twice before the longer wait that FishMainPanel needs to appear.
            Assert.Contains("panel FishMainPanel", Run("click NewMainPanel/Main_12\nwait 2\nclick NewMainPanel/Main_12\nwait 6\nscreen"));
            Assert.Contains("panel NewMainPanel", Run("click FishMainPanel/btn_left\nwait 8\nscreen"));
        }

        [Fact]
        public void EscapeOpensTheSettingsFromTheMenuAndClosesTheTopScreen()
        {
            if (InFreshGame()) return;
            BootReturning();
            // From the menu, Escape opens SetPanel; its help button then puts HelpPanel on top of
            // it.
            Assert.Contains("panel HelpPanel", Run("key Escape\nwait 1\nclick SetPanel/Set_1/help\nwait 1\nscreen"));
            // A second Escape closes only the top screen, so SetPanel must remain after HelpPanel
            // is gone.
            string screen = Run("key Escape\nwait 1\nscreen");
            Assert.DoesNotContain("panel HelpPanel", screen);
            Assert.Contains("panel SetPanel", screen);
            Assert.DoesNotContain("panel SetPanel", Run("key Escape\nwait 1\nscreen"));
        }

        [Fact]
        public void SettingsAreSavedAndReadBackOnTheNextStart()
        {
            if (InFreshGame()) return;
            BootReturning();
            // Four settings buttons are toggled; one of them sets the quality to speed, which is
            // checked right away.
            Run("click NewMainPanel/Main_19\nwait 1\nclick SetPanel/Set_1/Set_12\nclick SetPanel/Set_1/Set_10\nclick SetPanel/Set_1/Set_11\nclick SetPanel/Set_1/Set_14");
            Assert.Equal(GameQuality.GameQuality_Speed, Global.Instance.getGameQuality);
            Run("click SetPanel/Set_1/exit");
            // The settings exit button only requests a quit from the engine, so the test can keep
            // reading state afterwards.
            Assert.True(Engine.QuitRequested);

            // the next start: the choices forgotten in memory, read from the save
            SetSystem saved = Singleton<SetSystem>.GetInstance();
            // The in-memory values are set opposite to what was chosen, so only a real read from
            // the save at the next Boot can bring back the expected values.
            saved.Music = saved.Effect = saved.Draw = true;
            saved.Move = false;
            Boot();
            string set = Run(ToMenu + "\nclick NewMainPanel/Main_19\nwait 1\nscreen");
            Assert.Equal((false, false, false, true), (saved.Music, saved.Effect, saved.Draw, saved.Move));
            // On the settings screen, c1=1 marks these four buttons as off and c1=0 marks the
            // other two as on.
            foreach (string off in new[] { "Set_10", "Set_12", "Set_13", "Set_15" }) Assert.Contains(off + " GComponent c1=1", set);
            Assert.Contains("Set_11 GComponent c1=0", set);
            Assert.Contains("Set_14 GComponent c1=0", set);
            Assert.Equal(GameQuality.GameQuality_Speed, Global.Instance.getGameQuality);
        }

        [Fact]
        public void VideoRewardsAreRefusedAndNothingIsGranted()
        {
            if (InFreshGame()) return;
            // One mission box is held, so the box panel also shows the mission box's video button.
            BootReturning(null, null, 1);
            var before = Counts();
            // AdvNum must stay the same after every refused video as well.
            int advNum = Singleton<SwimTaskSystem>.GetInstance().AdvNum;
            Assert.Contains(SDKMannger.NoVideoDes, Run("click NewMainPanel/free_zuan\nwait 1\nscreen"));
            // Closes the no-video prompt, then opens the box panel and selects the mission box so
            // that its video buttons are shown.
            Run("click PromptPanel/Prompt_main_1/Aquariu_Eject_02_04\nwait 1\nclick NewMainPanel/Main_05\nwait 2\nclick BoxPanel/Chest_08\nwait 1");
            foreach (string video in new[] { "Chest_09/Task_01_04", "Chest_10/btn_adv", "btn_adv" })
            {
                Assert.Contains(SDKMannger.NoVideoDes, Run("click BoxPanel/" + video + "\nwait 1\nscreen"));
                // Each refusal shows a prompt that has to be closed before the next button can be
                // clicked.
                Run("click PromptPanel/Prompt_main_1/Aquariu_Eject_02_04\nwait 1");
            }
            Assert.Equal(before, Counts());
            Assert.Equal(advNum, Singleton<SwimTaskSystem>.GetInstance().AdvNum);
            // A free box time of -1 means the refused video did not start the free box either.
            Assert.Equal(-1, Boxes.GetBoxTime(BoxType.FREE));
            Assert.DoesNotContain("panel BoxPropPanel", Run("screen"));
        }

        // While the free box counts down, its video button asks for no video and the screen still closes.
        [Fact]
        public void WhileTheFreeBoxCountsDownItsVideoButtonAsksForNoVideo()
        {
            if (InFreshGame()) return;
            BootReturning();
            // Opening the free box starts its countdown before the box panel is shown.
            Boxes.OpenFreeBox();
            Assert.DoesNotContain(SDKMannger.NoVideoDes, Run("click NewMainPanel/Main_05\nwait 2\nclick BoxPanel/Chest_09/Task_01_04\nwait 1\nscreen"));
            // A selectedIndex of 1 is the counting-down state of the free box slot.
            Assert.Equal(1, ((Talvenor.Box.UI_Task_01)Player.Game.FindObject("BoxPanel/Chest_09")).m_c1.selectedIndex);
            Assert.DoesNotContain("panel BoxPanel", Run("click BoxPanel/Chest_02/Chest_Title_01_03\nwait 3\nscreen"));
        }

        [Fact]
        public void TheVideoOpeningsAreNotOfferedForABoxNotOpeningNorAfterTheDaysDiamondBox()
        {
            if (InFreshGame()) return;
            BootReturning(null, null, 1);
            // With the day's diamond box video used up, neither video button should be built.
            Singleton<VipSystem>.GetInstance().DiamondBoxAdvOpen = false;
            // Clicking a button that is absent prints "no such object" instead of failing, so the
            // output proves both are missing.
            string box = Run("click NewMainPanel/Main_05\nwait 2\nclick BoxPanel/btn_adv\nclick BoxPanel/Chest_10/btn_adv\nwait 1");
            Assert.Contains("no such object: BoxPanel/btn_adv", box);
            Assert.Contains("no such object: BoxPanel/Chest_10/btn_adv", box);
            Assert.Null(GameObject.Find("PromptPanel"));
        }

        [Fact]
        public void ADiamondBoxTakesItsPriceAndAddsTheRolledRewards()
        {
            if (InFreshGame()) return;
            BootReturning();
            // 100 diamonds are given so that the diamond box price can be paid.
            Items.DiamondCount = 100;
            var before = Counts();
            Run("click NewMainPanel/Main_05\nwait 2\nclick BoxPanel/Chest_10/Task_02_03\nwait 3");
            // Three touches step through the reward screen until it closes.
            for (int i = 0; i < 3; i++) Run("click BoxPropPanel/graph_touch\nwait 3");
            Assert.DoesNotContain("panel BoxPropPanel", Run("screen"));
            var after = Counts();
            // Item 101's count gets the diamond price added back before the comparison, so the
            // price taken does not count as a change.
            after[101] += Boxes.DiamondBoxPrice();
            AssertOneOfEachGroupAdded(BoxType.DIAMOND, before, after);
        }

        [Fact]
        public void NotEnoughDiamondsOrGoldLeadToTheGiftOffers()
        {
            if (InFreshGame()) return;
            BootReturning();
            // One diamond short of the price must lead to the gift offer and take nothing.
            Items.DiamondCount = Boxes.DiamondBoxPrice() - 1;
            string screen = Run("click NewMainPanel/Main_05\nwait 2\nclick BoxPanel/Chest_10/Task_02_03\nwait 2\nscreen");
            Assert.Contains("panel Gift2Panel", screen);
            Assert.DoesNotContain("panel BoxPropPanel", screen);
            Assert.Equal(Boxes.DiamondBoxPrice() - 1, Items.DiamondCount);
        }

        [Fact]
        public void TheMissionBoxCountsDownAndOpensOnlyWhenReady()
        {
            if (InFreshGame()) return;
            // Two mission boxes: one starts its countdown and one remains unopened, so the count
            // stays 2 throughout.
            BootReturning(null, null, 2);
            string box = Run("click NewMainPanel/Main_05\nwait 2\nclick BoxPanel/Chest_08\nwait 2\nscreen");
            // The text check allows for the clock having ticked up to a minute since the countdown
            // started.
            Assert.Matches("font_time GTextField \"(03:00:00|02:59:..)\"", box);
            // The countdown must be within five seconds of three hours.
            Assert.InRange(Boxes.GetBoxTime(BoxType.MISSION), 3 * 3600 - 5, 3 * 3600);
            Assert.False(Boxes.HaveNotOpenMissionBox());
            // Open_04 is clicked before the countdown ends, so the mission box count must not
            // drop.
            Run("click BoxPanel/Open_04\nwait 3");
            Assert.Equal(2, Items.GetItemData(MissionBox).m_haveNum);
            // After closing the box panel, the menu's chest icon shows the same countdown.
            Assert.Matches("Chest_icon_04 GTextField \"(03:00:00|02:59:..)\"", Run("click BoxPanel/Chest_02/Chest_Title_01_03\nwait 3\nscreen"));
        }

        [Fact]
        public void AReadyMissionBoxOpensWithItsRewards()
        {
            if (InFreshGame()) return;
            // The box is saved as already opening, with an end time of 1, so it is ready when the
            // game starts.
            var boxes = new AllBoxData();
            boxes.m_allBox.Add(new BoxData(BoxType.MISSION) { m_open = true });
            boxes.m_endTime[BoxType.MISSION] = 1;
            BootReturning(null, boxes, 1);
            var before = Counts();
            Run("click NewMainPanel/Main_05\nwait 2\nclick BoxPanel/Open_04\nwait 3");
            for (int i = 0; i < 3; i++) Run("click BoxPropPanel/graph_touch\nwait 3");
            var after = Counts();
            // The one mission box held is used up when it opens.
            Assert.Equal(0, after[MissionBox]);
            // The count is reset to its before value of 1, so the used box does not show up as a
            // change in the reward check.
            after[MissionBox] = 1;
            AssertOneOfEachGroupAdded(BoxType.MISSION, before, after);
            // After the ready box is opened, no box is left opening.
            Assert.False(Boxes.GetOpeningBox());
        }

        [Fact]
        public void BoxRulesCountdownsPricesAndGold()
        {
            if (InFreshGame()) return;
            BootReturning();
            // With no mission box held, the countdown cannot start, so the time stays -1.
            Boxes.CountDownMissionBox();
            Assert.Equal(-1, Boxes.GetBoxTime(BoxType.MISSION));
            Items.PlusItem(MissionBox, 1);
            Assert.True(Boxes.HaveNotOpenMissionBox());
            // The gold price is 0 while no countdown runs.
            Assert.Equal(0, Boxes.GetMoney());
            Boxes.CountDownMissionBox();
            Assert.Equal(3 * 60 * 10, Boxes.GetMoney());
            // Opening normally during the countdown gives nothing.
            Assert.Empty(Boxes.OpenMissionBox());
            int gold = Items.GoldCount;
            // Paying gold opens the box at once, uses up the mission box and clears its countdown.
            Assert.NotEmpty(Boxes.OpenBoxWithMoney());
            Assert.Equal(gold - 1800, Items.GoldCount);
            Assert.Equal(0, Items.GetItemData(MissionBox).m_haveNum);
            Assert.Equal(-1, Boxes.GetBoxTime(BoxType.MISSION));

            // The free box gives one reward and starts a four-hour countdown, so opening it again
            // at once gives nothing.
            Assert.Single(Boxes.OpenFreeBox());
            Assert.InRange(Boxes.GetBoxTime(BoxType.FREE), 4 * 3600 - 5, 4 * 3600);
            Assert.Empty(Boxes.OpenFreeBox());
        }

        // A won race from the start button, its run's end left as the run leaves it, and its result closed.
        void WinARace()
        {
            // Starts a race from the menu and waits long enough for the race scene to load.
            Run("click NewMainPanel/Main_10\nwait 7.5");
            // Sets the race score directly, then loads the menu scene, so the menu opens with a
            // won race's result.
            Global.Instance.getEndlessOverScore = 100000;
            Tools.LoadScene("TGameMenu");
            Run("wait 3\nclick NewResultPanel\nwait 3");
        }

        [Fact]
        public void AfterARaceTheMissionTutorialShowsTheTasksAndThenTheFishPool()
        {
            if (InFreshGame()) return;
            // Only the mission tutorial is left unseen, so it is the one that follows the race.
            BootReturning(new TeachData { m_firstGame = true, m_box = true, m_rank = true, m_mission = false });
            WinARace();
            TeachSystem teach = Singleton<TeachSystem>.GetInstance();
            Assert.Contains(teach.GetTeachPlit(3).desc, Run("wait 2\nscreen"));
            string tasks = Run("click TeachPanel/Jiaoxue_03\nwait 2\nscreen");
            Assert.Contains("panel TaskPanel", tasks);
            Assert.Contains(teach.GetTeachPlit(4).desc, tasks);
            string pool = Run("click TeachPanel/Jiaoxue_01\nwait 2\nscreen");
            Assert.DoesNotContain("panel TaskPanel", pool);
            Assert.Contains(teach.GetTeachPlit(50).desc, pool);
            // The mission flag is saved at once, before the last tutorial click leaves the menu.
            Assert.Contains("\"m_mission\":true", PlayerPrefs.GetString(GamePrefs.teachdata));
            Run("click TeachPanel/Jiaoxue_01\nwait 5");
            Assert.Equal("FishPool", Engine.CurrentScene);
        }

        [Fact]
        public void AfterARaceTheBoxTutorialStartsTheMissionBoxAndThenLeadsToTheAquarium()
        {
            if (InFreshGame()) return;
            // The fish flag is cleared and one mission box is held, so the box tutorial can start
            // that box.
            BootReturning(new TeachData { m_firstGame = true, m_rank = true, m_fish = false }, null, 1);
            // The first fish is marked as owned before the race, ahead of the tutorial that leads
            // to the aquarium.
            Singleton<FishSystem>.GetInstance().GetAllData()[0].m_have = true;
            WinARace();
            TeachSystem teach = Singleton<TeachSystem>.GetInstance();
            Assert.Contains(teach.GetTeachPlit(5).desc, Run("wait 2\nscreen"));
            Assert.Contains(teach.GetTeachPlit(6).desc, Run("click TeachPanel/Jiaoxue_02\nwait 3\nscreen"));
            Assert.Contains(teach.GetTeachPlit(7).desc, Run("click TeachPanel/Jiaoxue_01\nwait 1\nscreen"));
            // The tutorial's click has started the mission box.
            Assert.True(Boxes.GetOpeningBox());
            Assert.Contains(teach.GetTeachPlit(8).desc, Run("click TeachPanel\nwait 1\nscreen"));
            Assert.DoesNotContain("panel TeachPanel", Run("click TeachPanel\nwait 1\nscreen"));
            // The box flag is saved once the tutorial closes, before the remaining aquarium steps.
            Assert.Contains("\"m_box\":true", PlayerPrefs.GetString(GamePrefs.teachdata));
            Assert.Contains(teach.GetTeachPlit(9).desc, Run("click BoxPanel/Chest_02/Chest_Title_01_03\nwait 3\nscreen"));
            Assert.Contains("panel FishPanel", Run("click TeachPanel/Jiaoxue_02\nwait 3\nscreen"));
        }
    }
}
