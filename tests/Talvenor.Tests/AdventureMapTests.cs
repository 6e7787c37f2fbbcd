/*
 * Drives the game through scripted clicks, touches and waits (Run) to check the adventure map:
 * which level points are open or locked, a level's goal panel and start, the stars and rewards a
 * finished run saves, a level bought open, and a replay's best stars. Each test seeds a returning
 * player's save through BootToMenu, which can mark the first levels passed. The tests then read
 * the map's controllers (State, Stars) and the mapdata saved in PlayerPrefs (Saved). EndRun stands
 * for a run's ending and needs a level started first, since it saves under the id that the start
 * put in Global.Instance.currentAdventureId.
 */
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;
using Xunit;

namespace Talvenor.Tests
{
    // The adventure map (MapPanel) from the menu's page 0: its levels, a level's goals and start, and the map again
    // after a run, as the run's end leaves it.
    public class AdventureMapTests : GameRun
    {
        /// <summary>
        /// The path every test takes from the main menu to MapPanel; tests that pass levels first
        /// must close the reward panel after it with CloseRewards.
        /// </summary>
        const string ToMap = "click NewMainPanel/Main_11\nwait 1\nclick NewMainPanel/n100\nwait 2";
        /// <summary>
        /// With levels passed, the map opens on a FishPropPanel of rewards (the replay test finds
        /// X500 there), and its button_04 closes it so the level points can be clicked.
        /// </summary>
        const string CloseRewards = "click FishPropPanel/fish_tanchu_1/button_04\nwait 1";

        /// <summary>
        /// Path of a level's point in the map list's first page; the number is padded to two
        /// digits, so level 4 gives renzhe_gk_dian_04.
        /// </summary>
        static string Point(int level) { return "MapPanel/list_gk/0/renzhe_gk_dian_" + level.ToString("00"); }

        /// <summary>
        /// Controller c1 of a level point: the tests read 0 for an open level and 1 for a locked
        /// one, e.g. level 2 goes from 1 to 0 once level 1 is passed.
        /// </summary>
        static int State(int level) { return ((GComponent)Player.Game.FindObject(Point(level))).GetController("c1").selectedIndex; }

        /// <summary>
        /// Controller c1 of the point's star row, read as the stars earned (3 after all three
        /// goals).
        /// </summary>
        static int Stars(int level) { return ((GComponent)Player.Game.FindObject(Point(level) + "/renzhe_stars")).GetController("c1").selectedIndex; }

        /// <summary>
        /// Reads the mapdata list saved in PlayerPrefs and picks one level by id; List.Find gives
        /// null for a level never recorded.
        /// </summary>
        static MapData Saved(string id)
        {
            return Tools.JsonToObject<List<MapData>>(PlayerPrefs.GetString(GamePrefs.mapdata)).Find(d => d.m_id == id);
        }

        // A returning player's save (named, first game played), then the menu; levels already passed as a run's
        // end records them.
        void BootToMenu(params int[] passedWithStars)
        {
            SaveBeforeStart((GamePrefs.teachdata, new TeachData { m_firstGame = true, m_box = true }), (GamePrefs.playinfo, "{\"playerName\":\"Ann\"}"));
            Boot();
            Run("wait 1");
            // Level n of the map has the id 501000 + n, so BootToMenu(3, 3, 3) records 501001 to
            // 501003 as passed with three stars each; this happens after the start's first second
            // and before the wait that brings the menu up.
            for (int i = 0; i < passedWithStars.Length; i++)
                Singleton<MapSystem>.GetInstance().SetMapData((501001 + i).ToString(), passedWithStars[i], true);
            Run("wait 13");
        }

        // What the run's end does in an adventure level: GameOverMannger.InitData saves the stars, its back button
        // loads the menu (GamingMannger.onFuncExitGame), where the menu reopens the map (PanelManager.GoToMap).
        static void EndRun(int stars, bool pass)
        {
            // Saves under the id the level's start button stored, so a level must have been
            // started before this is called.
            Singleton<MapSystem>.GetInstance().SetMapData(Global.Instance.currentAdventureId, stars, pass);
            Tools.LoadScene("TGameMenu");
        }

        [Fact]
        public void TheMapListsTheLevelsAndStartsTheOpenOne()
        {
            // Returns at once, checking nothing, when InFreshGame() is true.
            if (InFreshGame()) return;
            BootToMenu();
            string map = Run(ToMap + "\nscreen");
            Assert.Contains("panel MapPanel", map);
            // With nothing passed: level 1 open, level 2 and the last point (30) locked.
            Assert.Equal((0, 1, 1), (State(1), State(2), State(30)));

            // A locked point opens no goal panel.
            Assert.DoesNotContain("panel MapInfoPanel", Run("click " + Point(2) + "\nwait 1\nscreen"));
            string info = Run("click " + Point(1) + "\nwait 1\nscreen");
            Assert.Contains("Task_Eject_02 GTextField \"通过关卡\"", info);
            // Level 1's goal panel shows its pass goal and its reward of 500.
            Assert.Contains("num GTextField \"X500\"", info);

            Run("click MapInfoPanel/face/renzhe_button_start");
            // Starting leads to the TGameChange scene, with adventure mode and level 501001
            // already set.
            Assert.Equal("TGameChange", Engine.CurrentScene);
            Assert.Equal(GameModelType.GameModelType_Adventure, Global.Instance.currentGameModelType);
            Assert.Equal("501001", Global.Instance.currentAdventureId);
        }

        [Fact]
        public void PassingALevelSavesItsStarsGivesItsRewardsAndOpensTheNext()
        {
            if (InFreshGame()) return;
            BootToMenu();
            // level 1 played to its finish line with its three goals met: left past the ice block, right past the mine,
            // back to the middle for the starfish and the fish
            Run(ToMap + "\nclick " + Point(1) + "\nwait 1\nclick MapInfoPanel/face/renzhe_button_start\nwait 2\ntouch prop_9_1(Clone)\nwait 8\n"
                + "touch prop_8_1(Clone)\nwait 14\ntouch FishItem(Clone)\nwait 8\n" + string.Concat(System.Linq.Enumerable.Repeat("touch UI Root/Panel_Fish/ButtonCatchFish\n", 20))
                + "wait 3\ntouch UI Root/Panel_FishOver/onClickbg\nwait 20");
            // Gold is read on the result screen, before its continue button, so gold + 500 below
            // proves the reward is paid between this button and the map.
            int gold = ItemSystem.GetInstance().GoldCount;
            string map = Run("touch UI Root/Panel_Over/UIValue/aftertask/ButtonAdventureGoon\nwait 8\nscreen");
            Assert.Contains("panel MapPanel", map);
            // Level 1 open with 3 stars, level 2 now open, level 3 still locked.
            Assert.Equal((0, 3, 0, 1), (State(1), Stars(1), State(2), State(3)));
            Assert.Equal(gold + 500, ItemSystem.GetInstance().GoldCount);
            MapData saved = Saved("501001");
            // The save keeps the pass, the 3 stars and 3 in m_propNum.
            Assert.Equal((true, 3, 3), (saved.m_pass, saved.m_star, saved.m_propNum));
        }

        [Fact]
        public void ALockedLevelCannotStartUnpaidAndOpensOnceTheExplorerIsBought()
        {
            if (InFreshGame()) return;
            // Levels 1 to 3 passed make level 4 the next one; its point opens RenZheAdvPanel
            // instead of the goal panel.
            BootToMenu(3, 3, 3);
            Run(ToMap + "\n" + CloseRewards);
            Assert.Contains("panel RenZheAdvPanel", Run("click " + Point(4) + "\nwait 1\nscreen"));
            // Tries the video button, then the buy button, with no purchase answered as paid: the
            // no-video notice shows, no goal panel opens and role 704002 stays unowned.
            string refused = Run("click RenZheAdvPanel/con_renzhe/btn_adv\nwait 1\nclick RenZheAdvPanel/con_renzhe/shop_button_new\nwait 1\nscreen");
            Assert.Contains("暂时没有视频可看啦", refused);
            Assert.DoesNotContain("panel MapInfoPanel", refused);
            Assert.False(Singleton<RoleSystem>.GetInstance().GetRoleData(704002).have);

            // From here the buy button goes through: ModelPropPanel opens, map lock 0 is set, and
            // after its get button level 4 shows its goal panel.
            AndroidJavaObject.AnswerPaidForTests(true);
            Assert.Contains("panel ModelPropPanel", Run("click RenZheAdvPanel/con_renzhe/shop_button_new\nwait 2\nscreen"));
            Assert.True(Singleton<LevelSystem>.GetInstance().GetMapLock(0));
            Assert.Contains("Task_Eject_02 GTextField \"通过关卡\"", Run("click ModelPropPanel/get\nwait 2\nclick " + Point(4) + "\nwait 1\nscreen"));
        }

        [Fact]
        public void AReplayKeepsTheBestStarsAndGivesOnlyTheRewardsNotGivenYet()
        {
            if (InFreshGame()) return;
            // Level 1 passed with a single star; the map then opens on its 500 reward.
            BootToMenu(1);
            string replay = "\nclick " + Point(1) + "\nwait 1\nclick MapInfoPanel/face/renzhe_button_start\nwait 1";
            Assert.Contains("\"X500\"", Run(ToMap + "\nscreen"));
            Run(CloseRewards + replay);
            int gold = ItemSystem.GetInstance().GoldCount, diamonds = ItemSystem.GetInstance().DiamondCount;
            // A replay passed with 3 stars gives only the 10 diamonds (X10), not the 500 gold
            // again, and the point now shows 3 stars.
            EndRun(3, true);
            string rewards = Run("wait 5\nscreen");
            Assert.Contains("\"X10\"", rewards);
            Assert.DoesNotContain("\"X500\"", rewards);
            Assert.Equal((gold, diamonds + 10, 3), (ItemSystem.GetInstance().GoldCount, ItemSystem.GetInstance().DiamondCount, Stars(1)));

            Run(CloseRewards + replay);
            // A failed replay with 1 star: no reward panel, and the save still holds the pass and
            // the best 3 stars.
            EndRun(1, false);
            Assert.DoesNotContain("panel FishPropPanel", Run("wait 5\nscreen"));
            MapData saved = Saved("501001");
            Assert.Equal((true, 3, 3, 3), (saved.m_pass, saved.m_star, saved.m_propNum, Stars(1)));
        }
    }
}
