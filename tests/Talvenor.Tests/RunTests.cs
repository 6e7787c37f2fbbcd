using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Talvenor.Tests
{
    // The fishing run (TFightScene): a new player's tutorial run, the ranked race from the main menu, an adventure
    // level, and the rules beneath. The ranked race starts with item_01: coins in the middle lane (x = 2), the coin
    // partner in the left lane (x = 0.8) at 40 m, an ice block in the middle at 60 m, fuel on the left at 75 m; then
    // item_02: a magnet on the left at 154 m, a shield on the right (x = 3.2) at 209 m and a mine in the middle at
    // 219 m. On the far left (x = -0.4) a long ramp at 50 m and a spring pad at 169 m; on the far right (x = 4.4) double
    // gold at 45 m, coins from 55 m, the permanent double score at 85 m, slow-down at 149 m, the big fuel can at 179 m and
    // the rocket at 209 m. The sixth chunk (a game_ map, from 565 m) has a seagull flying at the boat. Adventure level 1
    // plays item_01 and item_02, then its finish chunk: starfish in the middle from 260 m, a fish at 293 m, the finish
    // line at 343 m. A touch keeps the finger on the touched object: the boat steers to it.
    public class RunTests : GameRun
    {
        /// <summary>
        /// Touching the teach panel's background closes one tutorial step; TeachSteps needs four of
        /// them.
        /// </summary>
        const string Teach = "touch UI Root/Panel_TeachUI/ui/bg/onClickbg\n";
        /// <summary>
        /// This takes boot to the first run. Each wait gives the next panel time to appear before
        /// it is clicked.
        /// </summary>
        const string TeachRun = "wait 8\nclick CoverPanel/Cover_ban/Cover_07\nwait 3\nclick TeachPanel\nwait 2\nclick TeachPanel/Jiaoxue_02\nwait 10\n";
        // the run's teach steps (start, 250, 285 and 350 m), then the finish line at 506 m and the results
        const string TeachSteps = Teach + "wait 29\n" + Teach + "wait 8\n" + Teach + "wait 10\n" + Teach + "wait 30\n";
        /// <summary>
        /// This leaves the results screen. The 8 s wait lets the main menu load before the next
        /// step is run.
        /// </summary>
        const string Back = "touch UI Root/Panel_Over/UIValue/aftertask/ButtoBack\nwait 8\n";
        // from the main menu: the ranked race's search, the run's countdown, the boat starts
        const string RankedRace = "click NewMainPanel/Main_10\nwait 9\n";

        /// <summary>
        /// The hero is looked up on every read, so after a scene reload the new hero is found.
        /// </summary>
        static GameObject Hero { get { return GameObject.Find("ModelScene/role/hero"); } }
        static int Gold { get { return Singleton<ItemSystem>.GetInstance().GoldCount; } }
        static bool Paused { get { return Global.Instance.IsGamePause; } }

        /// <summary>
        /// GameObject.Find returns only active objects, so this is true only while the object is
        /// shown.
        /// </summary>
        static bool Shown(string path) { return GameObject.Find("UI Root/" + path) != null; }

        /// <summary>
        /// The label's text is parsed as a plain integer. Any other text throws, which fails the
        /// test.
        /// </summary>
        static int Label(string path) { return int.Parse(GameObject.Find("UI Root/Panel_UI/scoreBg/" + path).GetComponent<UILabel>().text); }
        static int Distance { get { return Label("integral/playerdistance"); } }

        // Runs up to the given seconds of the game, a little at a time, until the thing is seen.
        static bool Within(float seconds, System.Func<bool> seen)
        {
            // Time is game time, not wall time. Each step advances 0.1 s, so 6 s gives about 60
            // checks, and false comes back only when they run out.
            for (float end = Time.time + seconds; Time.time < end; )
            {
                Player.Game.Run("wait 0.1");
                // The check follows each step, so a thing seen before the first step is still
                // reported only after 0.1 s.
                if (seen()) return true;
            }
            return false;
        }

        // A player who has played the first run, at the main menu (the searches' random waits fixed).
        void BootAtMainMenu()
        {
            Boot();
            // The seed is set after boot and before the runs, so the ranked race's search waits
            // are the same in every test.
            Random.InitState(1);
            Run(TeachRun + TeachSteps + Back);
        }

        [Fact]
        public void TheFirstRunPlaysItsTutorialToTheEndAndTheMainMenuFollows()
        {
            // When InFreshGame is true, the test returns here and passes without running.
            if (InFreshGame()) return;
            Boot();
            Run(TeachRun);
            Assert.Equal("TFightScene", Engine.CurrentScene);
            Assert.Contains("第一次驾驶摩托艇", Player.Game.Screen());
            Run(TeachSteps);
            Assert.True(Shown("Panel_Over/UIValue/aftertask/ButtoBack"));
            // The flag is already set on the results screen, before leaving it.
            Assert.True(Singleton<TeachSystem>.GetInstance().GetData().m_firstGame);
            Run(Back);
            string screen = Player.Game.Screen();
            Assert.Contains("panel NewMainPanel", screen);
            Assert.DoesNotContain("panel TeachPanel", screen);
        }

        [Fact]
        public void ARankedRunEndsWithItsScoreAndGoldSaved()
        {
            if (InFreshGame()) return;
            BootAtMainMenu();
            int gold = Gold;
            // Left in the middle lane, the boat meets the ice block at 60 m, and that pauses the
            // game.
            Run(RankedRace + "wait 6");
            Assert.True(Paused);
            // These counts are read while paused, before the results. The coins at 28 to 34 m in
            // the middle lane make the gold above zero.
            int runGold = (int)GamingMannger.Instance.logLevelGoldCount;
            int score = (int)GamingMannger.Instance.logPlayerIntegralCount;
            Assert.True(runGold > 0);
            // the video revive is refused: the run is not revived and its results follow
            Run("wait 3\ntouch UI Root/Panel_Revive/UIValue/ButtoAdRevive\nwait 1\ntouch UI Root/Panel_TextTiShi/UIValue/Buttongoon\nwait 10");
            Assert.False(Shown("Panel_Revive"));
            // The closing bracket is the full-width one, as the screen shows it.
            Assert.Contains("(" + score + "/5000）", Player.Game.Screen());
            Run(Back);
            Assert.Contains("panel NewMainPanel", Player.Game.Screen());
            // Item 102 holds the gold. The saved count is the gold before the run plus the run's
            // gold. The JSON fragment is matched exactly, so the field order counts.
            Assert.Contains("\"m_itemId\":102,\"m_haveNum\":" + (gold + runGold) + "}", PlayerPrefs.GetString(GamePrefs.itemdata));
            Assert.Contains("\"usinglongTime\":" + score, PlayerPrefs.GetString(GamePrefs.playertaskdata));
        }

        [Fact]
        public void PauseHoldsTheRunSetsMusicAndSoundAndContinueResumesIt()
        {
            if (InFreshGame()) return;
            BootAtMainMenu();
            Run(RankedRace + "touch UI Root/Panel_UI/buttonpause\nwait 2");
            float z = Hero.transform.position.z;
            Assert.True(Paused && Shown("Panel_Pause"));
            SetSystem set = Singleton<SetSystem>.GetInstance();
            AudioSource music = GameObject.Find("SDKMannger/BG").GetComponent<AudioSource>();
            Assert.True(set.Music && set.Effect && music.isPlaying);
            Assert.Equal("bgm_153", music.clip.name);
            // Each toggle is touched once, turning off music and sound. The music must stop with
            // them.
            Run("touch UI Root/Panel_Pause/UIValue/xinyue\ntouch UI Root/Panel_Pause/UIValue/xinxiao");
            Assert.False(set.Music || set.Effect || music.isPlaying);
            Assert.False(Shown("Panel_Pause/UIValue/xinyue/Background/ishave"));
            Assert.Equal(z, Hero.transform.position.z);
            // continue: a countdown, then the boat goes on
            Run("touch UI Root/Panel_Pause/UIValue/ButtoGoon\nwait 1");
            // After continue, the game stays paused through the countdown. Two seconds later it
            // runs again.
            Assert.True(Paused && Shown("Panel_Daojishi"));
            Run("wait 2");
            Assert.False(Paused);
            Assert.True(Hero.transform.position.z > z);
            // exit: the results
            Run("touch UI Root/Panel_UI/buttonpause\ntouch UI Root/Panel_Pause/UIValue/ButtoExit\nwait 1");
            Assert.True(Shown("Panel_Over"));
        }

        [Fact]
        public void TheInRunPackIsRefusedUnpaid()
        {
            if (InFreshGame()) return;
            BootAtMainMenu();
            // steering into the coin partner offers the pack
            Run(RankedRace + "touch RoleCoin1(Clone)\nwait 4\ntouch UI Root/Panel_UI/buttonList/ButtontPack\nwait 0.5");
            Assert.True(Paused && Shown("Panel_TalvenorPack/ui/Buttonbuy"));
            Run("touch UI Root/Panel_TalvenorPack/ui/Buttonbuy\nwait 1");
            Assert.False(Shown("Panel_TalvenorPack"));
            Assert.False(Paused);
            Assert.False(PlayerPrefs.HasKey(GamePrefs.IsPlayerBuyTalvenorPack1));
        }

        [Fact]
        public void TheLevelMapIsReadBackObjectByObject()
        {
            if (InFreshGame()) return;
            BootAtMainMenu();
            Run(RankedRace);
            // The first child of levelList is the first chunk.
            Transform level = GameObject.Find("ModelScene/levelList").transform.GetChild(0).Find("LevelOption");
            Assert.Equal("item_01", level.GetComponent<LevelOption>().levelName);
            var read = new List<string>();
            foreach (Transform item in level)
            {
                // x is rounded to one decimal and z is kept as is. Of the nested children, only
                // those with GamingLogLevel are listed.
                read.Add(item.name.Replace("(Clone)", "") + " " + item.position.x.ToString("0.0") + " " + item.position.z);
                foreach (Transform inner in item) if (inner.GetComponent<GamingLogLevel>()) read.Add("  " + inner.name.Replace("(Clone)", "") + " " + inner.position.z);
            }
            // The order is hierarchy order, not distance: double gold at 45 m comes after the
            // group at 88 m.
            Assert.Equal(new[]
            {
                "LevelOption 2.0 28", "  prop_2_1 28", "  prop_2_1 31", "  prop_2_1 34", "RoleCoin1 0.8 40", "BingKuai 2.0 60",
                "prop_9_1 0.8 75", "LevelOption 2.0 88", "  prop_2_1 88", "  prop_2_1 91", "  prop_2_1 94", "prop_4_1 4.4 45",
                "LevelOption 4.4 55", "  prop_2_1 55", "  prop_2_1 58", "  prop_2_1 61", "prop_3_1 4.4 85", "ChangTiaoTai -0.4 50",
            }, read);
            Assert.Equal(TypeObstacle.Obstacle_BingKuai, level.Find("BingKuai(Clone)").GetComponent<GameObstacle>().type);
        }

        [Fact]
        public void AnObstacleMetHeadOnEndsTheRunAndOneSteeredPastDoesNot()
        {
            if (InFreshGame()) return;
            BootAtMainMenu();
            // on the left past the ice block (60 m), taking the fuel
            Run(RankedRace + "touch prop_9_1(Clone)\nwait 6");
            Assert.False(Paused);
            Assert.True(Hero.transform.position.z > 62);
            // Precision 1 keeps the boat within about 0.05 of the lane.
            Assert.Equal(0.8f, Hero.transform.position.x, 1);
            // back to the middle lane: the mine at 219 m ends the run, the revive is offered
            Run("touch prop_2_1(Clone)\nwait 16");
            Assert.True(Paused);
            // With precision 0, both sides are rounded, so z lies between 217.5 and 218.5, just
            // short of the mine at 219 m.
            Assert.Equal(218f, Hero.transform.position.z, 0);
            Run("wait 3");
            Assert.True(Shown("Panel_Revive"));
        }

        [Fact]
        public void AnAdventureLevelCatchesItsFishPassesWithItsStarsAndPlaysAgain()
        {
            if (InFreshGame()) return;
            BootAtMainMenu();
            Run("click NewMainPanel/Main_11\nwait 1\nclick NewMainPanel/n100\nwait 2\nclick MapPanel/list_gk/0/renzhe_gk_dian_01\nwait 1\n"
                + "click MapInfoPanel/face/renzhe_button_start");
            // left past the ice block, right past the mine, back to the starfish and the fish (293 m), the catch button
            // pressed while the boat follows it
            Run("wait 2\ntouch prop_9_1(Clone)\nwait 8\ntouch prop_8_1(Clone)\nwait 14\ntouch FishItem(Clone)\nwait 8\n"
                + string.Concat(System.Linq.Enumerable.Repeat("touch UI Root/Panel_Fish/ButtonCatchFish\n", 20)) + "wait 3");
            Assert.True(Singleton<FishSystem>.GetInstance().FishIsHave(501001));
            Assert.Contains("小丑鱼", Player.Game.Screen());
            // on to the finish line (343 m)
            Run("touch UI Root/Panel_FishOver/onClickbg\nwait 20");
            // Carriage returns are removed so the check holds on screens with CRLF line ends.
            Assert.Contains("抓到1条鱼\nlabel count: (1/1）", Player.Game.Screen().Replace("\r", ""));
            Assert.Equal(3, Singleton<MapSystem>.GetInstance().GetMapData("501001").m_star);
            Run("touch UI Root/Panel_Over/UIValue/aftertask/ButtonAdventureReset\nwait 5");
            Assert.Equal("TFightScene", Engine.CurrentScene);
            // Playing again restarts the level: the boat is back before 40 m.
            Assert.True(Hero.transform.position.z < 40);
            Assert.False(Shown("Panel_Over"));
        }

        [Fact]
        public void TheReviveSkillsFreeReviveGoesOnOnceThenTheVideoReviveIsOffered()
        {
            if (InFreshGame()) return;
            // With the teach flags set, the tutorial is skipped. Role 701003 is the one whose free
            // revive this test checks.
            SaveBeforeStart((GamePrefs.teachdata, new TeachData { m_firstGame = true, m_box = true, m_rank = true }),
                (GamePrefs.playinfo, "{\"playerName\":\"Ann\",\"usingRoleId\":701003}"));
            Boot();
            Random.InitState(1);
            // the ice block (60 m) met head on, the free revive taken: the run goes on past the mine (219 m)
            Run("wait 11\n" + RankedRace + "wait 9");
            Assert.True(Shown("Panel_Revive/UIValue/ButtoFree"));
            Assert.False(Shown("Panel_Revive/UIValue/ButtoAdRevive"));
            Run("touch UI Root/Panel_Revive/UIValue/ButtoFree\nwait 8");
            Assert.False(Paused);
            // Beyond 222 m means the boat is past the mine at 219 m.
            Assert.True(Hero.transform.position.z > 222);
            Run("wait 6");
            Assert.True(Paused);
            // The free revive is used once. At the second stop, only the video revive is offered.
            Assert.False(Shown("Panel_Revive/UIValue/ButtoFree"));
            Assert.True(Shown("Panel_Revive/UIValue/ButtoAdRevive"));
        }

        [Fact]
        public void TheFarRightLaneMeetsEachToolOfTheTableWithItsEffect()
        {
            if (InFreshGame()) return;
            BootAtMainMenu();
            var log = new System.IO.StringWriter();
            // The fuel added shows nowhere on screen, so the game's console line is the only trace
            // of it.
            System.Console.SetOut(log);
            // double gold (45 m): the three coins after it (55 m) count twice
            Run(RankedRace + "touch prop_4_1(Clone)\nwait 6");
            Assert.Equal(60, Label("gold/playerhightdistance"));
            // the permanent double score (85 m): two points a metre
            Run("wait 2.5");
            Assert.Equal(2, GamingMannger.Instance.GetLogGamingNum);
            // slow-down (149 m): 0.6 of the speed for five seconds
            Run("wait 7");
            int from = Distance;
            Run("wait 1");
            // This is the distance covered in one second, read from the HUD.
            Assert.InRange(Distance - from, 5, 8);
            // the big fuel can (179 m)
            Run("wait 3");
            // The 30 is the amount the big can adds, as the game logs it.
            Assert.Contains("添加油量：：：30", log.ToString());
            // the rocket (209 m): three times the speed
            Run("wait 3.5");
            from = Distance;
            Run("wait 1");
            Assert.InRange(Distance - from, 30, 45);
            Assert.False(Paused);
            Assert.Empty(Engine.Exceptions);
        }

        [Fact]
        public void TheFarLeftLaneJumpsTheRampBouncesOnTheSpringPadAndMeetsTheSeagullsBombs()
        {
            if (InFreshGame()) return;
            BootAtMainMenu();
            // Touching the ramp steers the boat to the far-left lane.
            Run(RankedRace + "touch ChangTiaoTai(Clone)");
            // the long ramp (50 m): a jump, then down on the water
            Assert.True(Within(6, () => Hero.transform.position.y > 0.5f));
            Run("wait 1");
            // Precision 1 puts the boat back within about 0.05 of the water.
            Assert.Equal(0f, Hero.transform.position.y, 1);
            // the spring pad (169 m) bounces the boat high
            Assert.True(Within(14, () => Hero.transform.position.y > 3f));
            // the seagull of the sixth chunk drops its water bombs in the boat's way: the screen goes black
            Assert.False(Shown("UICamera/hei"));
            Assert.True(Within(45, () => Shown("UICamera/hei")));
            Assert.False(Paused);
            Assert.Empty(Engine.Exceptions);
        }

        [Fact]
        public void TheShieldTakesOneHitAndIsUsedUp()
        {
            if (InFreshGame()) return;
            BootAtMainMenu();
            // over to the right lane for the shield (209 m), then into the mine (219 m)
            Run(RankedRace + "touch prop_8_1(Clone)\nwait 20");
            Assert.True(GamingMannger.Instance.IsSafety);
            Run("touch prop_2_1(Clone)\nwait 2");
            Assert.False(Paused);
            Assert.True(Hero.transform.position.z > 222);
            Assert.False(GamingMannger.Instance.IsSafety);
        }
    }
}
