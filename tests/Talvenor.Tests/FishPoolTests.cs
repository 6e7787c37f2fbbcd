/*
 * Covers the fish pool scene reached from the main menu. It tests parts built with hammers, gold
 * and timers and sped up with diamonds, visitors, and pool levels paid with hearts and played in
 * the fight scene. It also tests daily missions, raising fish and collecting their produce. Each
 * test writes a returning player's save before the start with Returning, built from the item
 * table, the PoolLevelUpData list from Pools and the fish records from Clownfish. It then boots,
 * enters the pool through ToPool and drives it with Run. Results are read from the UI, from the
 * singleton systems and from the JSON saves in PlayerPrefs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FairyGUI;
using UnityEngine;
using Xunit;

namespace Talvenor.Tests
{
    public class FishPoolTests : GameRun
    {
        /// <summary>
        /// Eleven seconds take the start to the menu; Main_12 then opens the FishPool scene.
        /// </summary>
        const string ToPool = "wait 11\nclick NewMainPanel/Main_12\nwait 5";
        /// <summary>
        /// Touches the teaching overlay's background, moving a run's teaching step on.
        /// </summary>
        const string Teach = "touch UI Root/Panel_TeachUI/ui/bg/onClickbg\n";
        /// <summary>
        /// The result screen's back button; eight seconds later the pool scene is up again.
        /// </summary>
        const string Back = "touch UI Root/Panel_Over/UIValue/aftertask/ButtoBack\nwait 8";

        // A returning player's save, written before the start: all teaching done, a name, and the given saves.
        void Returning(Dictionary<string, object> saves, int diamonds = 0, int gold = 2000, Dictionary<int, int> items = null)
        {
            saves[GamePrefs.teachdata] = new TeachData { m_firstGame = true, m_box = true, m_rank = true, m_build = true, m_levelOne = true, m_levelTwo = true, m_levelThree = true, m_path = true, m_role = true, m_motor = true };
            var have = new List<ItemData>();
            // Every item of the table gets a count: 101 is diamonds, 102 gold, the rest taken from
            // items or 0, e.g. items {6001001: 5} saves ItemData(6001001, 5).
            foreach (Game_Item item in ReadXml.Load<Game_Item>())
                have.Add(new ItemData(item.item_id, item.item_id == 101 ? diamonds : item.item_id == 102 ? gold : items != null && items.ContainsKey(item.item_id) ? items[item.item_id] : 0));
            saves[GamePrefs.itemdata] = have;
            // A caller's own playinfo is kept; otherwise Info() gives nine hearts and no hammer.
            if (!saves.ContainsKey(GamePrefs.playinfo)) saves[GamePrefs.playinfo] = Info();
            // SaveBeforeStart takes (key, value) pairs, so the dictionary becomes an array of
            // tuples.
            SaveBeforeStart(saves.Select(save => (save.Key, save.Value)).ToArray());
        }

        static PlayerData Info(int hearts = 9, int hammers = 0)
        {
            return new PlayerData { playerName = "阿海星", heartNum = hearts, hammerNum = hammers };
        }

        // Pool 1 with its first part (the pool) built; `upNum` parts done so far and the levels of the others.
        static List<PoolLevelUpData> Pools(int upNum = 1, int poolLv = 0, int fishPoolLv = -1, int pathLv = -1, params LevelUpPartData[] building)
        {
            var pools = new List<PoolLevelUpData>();
            // Pools 1 to 3, of which only pool 1 is unlocked.
            for (int i = 1; i <= 3; i++) pools.Add(new PoolLevelUpData { m_poolId = i, isLock = i > 1 });
            // A level of -1 marks a part not built: a finished build raises it to 0 and adds one
            // to m_upNum, as the build tests check (fishPoolLv -1 to 0, m_upNum 1 to 2).
            pools[0].m_upNum = upNum; pools[0].poolLv = poolLv; pools[0].fishPoolLv = fishPoolLv; pools[0].pathLv = pathLv;
            // Builds under way, or finished while the game was closed.
            pools[0].m_levelUpData.AddRange(building);
            return pools;
        }

        // The table's fish, the clownfish owned, its produce counted from `since`.
        static Dictionary<string, object> Clownfish(DateTime since, Dictionary<string, object> saves)
        {
            var fish = new List<FishData>();
            var times = new List<FishTimeData>();
            // Every fish of the table gets a record; only 501001 is owned and has a start time
            // (the ticks of since), the others get -1.
            foreach (aquatic_info info in ReadXml.Load<aquatic_info>())
            {
                fish.Add(new FishData(info.aquatic_id, info.aquatic_id == 501001));
                times.Add(new FishTimeData(info.aquatic_id == 501001 ? since.Ticks : -1, info.aquatic_id));
            }
            saves[GamePrefs.fishdata] = fish;
            saves[GamePrefs.fishtimedata] = times;
            return saves;
        }

        static GObject Ui(string path) { return Player.Game.FindObject(path); }
        static int Item(int id) { return Singleton<ItemSystem>.GetInstance().GetItemData(id).m_haveNum; }
        /// <summary>
        /// Pool 1 as saved, showing what the scene wrote rather than what it holds in memory.
        /// </summary>
        static PoolLevelUpData Pool1() { return Tools.JsonToObject<List<PoolLevelUpData>>(PlayerPrefs.GetString(GamePrefs.poolData))[0]; }

        [Fact]
        public void ThePoolIsReachedFromTheMenuAndLeftBackToIt()
        {
            if (InFreshGame()) return;
            Returning(new Dictionary<string, object>());
            Boot();
            Run(ToPool);
            Assert.Equal("FishPool", Engine.CurrentScene);
            Assert.Equal("阿海星", Ui("FishMainPanel/font_01").text);
            Assert.NotNull(GameObject.Find("House/collect_012a"));
            Assert.NotNull(GameObject.Find("GameCamera").GetComponent<PoolSceneManager>());
            // btn_left leads back to the main menu scene.
            Run("click FishMainPanel/btn_left\nwait 5");
            Assert.Equal("TGameMenu", Engine.CurrentScene);
            Assert.NotNull(Ui("NewMainPanel"));
        }

        [Fact]
        public void ABuildingTakesItsHammerAndGoldCountsDownAndFinishesWithADiamond()
        {
            if (InFreshGame()) return;
            Returning(new Dictionary<string, object> { [GamePrefs.playinfo] = Info(hammers: 1), [GamePrefs.poolData] = Pools() }, diamonds: 2);
            Boot();
            // The first build button takes the one hammer and 1000 of the 2000 gold.
            Run(ToPool + "\nclick FishMainPanel/con_levelUp/0/yc_newbutton_04\nwait 1");
            Assert.Equal((0, 1000), (Singleton<PlayerInfoSystem>.GetInstance().HammerNum, Item(102)));
            LevelUpPartData building = Assert.Single(Pool1().m_levelUpData);
            Assert.Equal("collect_013a", building.m_modelName);
            // Finish time minus now: a build of about two minutes, the range leaving room for the
            // seconds the clicks took.
            Assert.InRange(building.m_serTime - GameTimeSystem.GetInstance().GetTime(), 115, 120);
            // The countdown text parses as a TimeSpan; ten waited seconds should take 9 to 11 off
            // it.
            TimeSpan left = TimeSpan.Parse(Ui("FishMainPanel/con_Buildclock/0/font_time").text);
            Run("wait 10");
            Assert.InRange((left - TimeSpan.Parse(Ui("FishMainPanel/con_Buildclock/0/font_time").text)).TotalSeconds, 9, 11);

            // The diamond button asks 1 diamond; confirming pays it (2 to 1) and ends the build,
            // raising fishPoolLv from -1 to 0 and m_upNum from 1 to 2, which Main_Title_05 then
            // shows.
            Run("click FishMainPanel/con_Buildclock/0/yc_zuanshi_1\nwait 1");
            Assert.Equal("1", Ui("CutTimePromptPanel/ban/Cover_07").text);
            Run("click CutTimePromptPanel/ban/Cover_08\nwait 1");
            PoolLevelUpData pool = Pool1();
            Assert.Equal((1, 0, 2), (Item(101), pool.fishPoolLv, pool.m_upNum));
            Assert.Empty(pool.m_levelUpData);
            Assert.Equal("2", Ui("FishMainPanel/Main_Title_05").text);
        }

        [Fact]
        public void SpeedingUpWithoutDiamondsOffersTheDiamondGiftAndNoVideoIsShown()
        {
            if (InFreshGame()) return;
            Returning(new Dictionary<string, object> { [GamePrefs.playinfo] = Info(hammers: 1), [GamePrefs.poolData] = Pools() });
            Boot();
            // Same build with no diamonds: confirming the speed-up opens the diamond gift, and the
            // video button only gives the no-video notice.
            Run(ToPool + "\nclick FishMainPanel/con_levelUp/0/yc_newbutton_04\nwait 1\nclick FishMainPanel/con_Buildclock/0/yc_zuanshi_1\nwait 1");
            Run("click CutTimePromptPanel/ban/Cover_08\nwait 1");
            Assert.NotNull(Ui("Gift2Panel"));
            Run("click CutTimePromptPanel/ban/btn_adv\nwait 1");
            Assert.Equal(SDKMannger.NoVideoDes, Ui("PromptPanel/Prompt_main_1/Aquariu_Eject_02_05").text);
            // The build keeps running and the part stays unbuilt.
            Assert.Single(Pool1().m_levelUpData);
            Assert.Equal(-1, Pool1().fishPoolLv);
        }

        [Fact]
        public void BuildsFinishedWhileAwayAreCountedOnComingBack()
        {
            if (InFreshGame()) return;
            // A finish time of 100, which the pool treats as passed on opening: the part counts as
            // built (0), m_upNum becomes 2 and collect_013a is shown.
            var done = new LevelUpPartData { m_type = PoolPartType.fishPool, m_serTime = 100, m_pos = "-86,2,7", m_modelName = "collect_013a" };
            Returning(new Dictionary<string, object> { [GamePrefs.poolData] = Pools(building: done) });
            Boot();
            Run(ToPool);
            Assert.Equal((0, 2), (Pool1().fishPoolLv, Pool1().m_upNum));
            Assert.Equal("2", Ui("FishMainPanel/Main_Title_05").text);
            Assert.True(GameObject.Find("House/collect_013a").activeSelf);
        }

        [Fact]
        public void VisitorsLeaveDiamondsAndComeBackOnlyAfterTheWait()
        {
            if (InFreshGame()) return;
            // Three parts done, fish pool and path built, so the visitor button works.
            Returning(new Dictionary<string, object> { [GamePrefs.poolData] = Pools(upNum: 3, fishPoolLv: 0, pathLv: 0) });
            Boot();
            // A fixed seed makes the visit's random draws repeat from run to run.
            UnityEngine.Random.InitState(7);
            Run(ToPool + "\nclick FishMainPanel/yc_canguan\nwait 3");
            Assert.InRange(GameTimeSystem.GetInstance().GetTime() - Singleton<PlayerInfoSystem>.GetInstance().VisitTime, 0, 5);
            Assert.NotNull(GameObject.Find("House/collect_004/Talvenor_01(Clone)"));
            // Touching the visitor gives an empty answer, so the object is there to touch.
            Assert.Equal("", Run("touch House/collect_004/Talvenor_01(Clone)"));
            // Forty seconds later the visit has left diamonds; collecting the first adds one (0 to
            // 1).
            Run("wait 40");
            Assert.NotEmpty(Singleton<PlayerInfoSystem>.GetInstance().GetAllDiamond());
            Run("click FishMainPanel/con_visitRoleProp/0\nwait 1");
            Assert.Equal(1, Item(101));

            // A second visit right away is refused with the not-yet-time notice.
            Run("click FishMainPanel/yc_canguan\nwait 1");
            Assert.Contains("参观时间未到", Ui("PromptPanel/Prompt_main_1/Aquariu_Eject_02_05").text);
        }

        [Fact]
        public void APoolLevelCostsAHeartAndItsResultIsKeptBackInThePool()
        {
            if (InFreshGame()) return;
            Returning(new Dictionary<string, object>());
            Boot();
            // Starting the pool level spends a heart (9 to 8, saved) and opens level 601001 in
            // level mode.
            Run(ToPool + "\nclick FishMainPanel/yc_button_00\nwait 1");
            Assert.Equal(8, Tools.JsonToObject<PlayerData>(PlayerPrefs.GetString(GamePrefs.playinfo)).heartNum);
            Assert.Equal((GameModelType.GameModelType_Level, "601001"), (Global.Instance.currentGameModelType, Global.Instance.currentAdventureId));
            Assert.Equal("TFightScene", Engine.CurrentScene);

            // The run: its teaching steps, left of the ice block, right of the mine, the fish caught in the fish chunk, then the
            // key before the finish line.
            Run("wait 9\n" + Teach + "wait 3\n" + Teach + "touch prop_9_1(Clone)\nwait 9\n" + Teach + "touch prop_8_1(Clone)\nwait 11\n"
                + "touch FishItem(Clone)\nwait 6\n" + Teach + "touch FishItem(Clone)\nwait 4\n" + string.Concat(Enumerable.Repeat("touch UI Root/Panel_Fish/ButtonCatchFish\n", 20))
                + "wait 3\ntouch UI Root/Panel_FishOver/onClickbg\nwait 26\n" + Back);
            // Back in the pool: level 2 is next in the save, the pass gave a hammer and the
            // clownfish, and no gift is offered.
            Assert.Equal("FishPool", Engine.CurrentScene);
            Assert.Equal((2, 1), (Tools.JsonToObject<PlayerData>(PlayerPrefs.GetString(GamePrefs.playinfo)).levelNum, Singleton<PlayerInfoSystem>.GetInstance().HammerNum));
            Assert.True(Singleton<FishSystem>.GetInstance().FishIsHave(501001));
            Assert.Equal("2", Ui("FishMainPanel/yc_button_00/Title_01").text);
            Assert.Null(Ui("Gift2Panel"));

            // A lost run, left from the pause: the pool offers the gift for the level.
            Run("click FishMainPanel/yc_button_00\nwait 5\n" + Teach + "touch UI Root/Panel_UI/buttonpause\ntouch UI Root/Panel_Pause/UIValue/ButtoExit\nwait 12\n" + Back);
            // The lost run cost another heart (8 to 7) and brought the gift panel up.
            Assert.Equal(7, Singleton<PlayerInfoSystem>.GetInstance().HeartNum);
            Assert.NotNull(Ui("Gift2Panel"));
        }

        [Fact]
        public void WithoutHeartsTheVideoIsRefusedAndTheHeartGiftIsNotPaid()
        {
            if (InFreshGame()) return;
            Returning(new Dictionary<string, object> { [GamePrefs.playinfo] = Info(hearts: 0) });
            Boot();
            // With no hearts the start button opens GetPowerPanel, whose video button only gives
            // the no-video notice.
            Run(ToPool + "\nclick FishMainPanel/yc_button_00\nwait 1\nclick GetPowerPanel/power/btn_vedio\nwait 1");
            Assert.Equal(SDKMannger.NoVideoDes, Ui("PromptPanel/Prompt_main_1/Aquariu_Eject_02_05").text);
            // Closing, trying again and closing a second time leads to the heart gift panel; its
            // buy button leaves hearts at 0, the scene unchanged and no reward panel open.
            Run("click GetPowerPanel/power/btn_close\nwait 1\nclick FishMainPanel/yc_button_00\nwait 1\nclick GetPowerPanel/power/btn_close\nwait 1");
            Run("click NewGiftRRPanel/shop_ban_new_1/shop_button_new\nwait 1");
            Assert.Equal(0, Singleton<PlayerInfoSystem>.GetInstance().HeartNum);
            Assert.Equal("FishPool", Engine.CurrentScene);
            Assert.Null(Ui("FishPropPanel"));
        }

        [Fact]
        public void AMissionIsPlayedAndItsRewardTakenOnce()
        {
            if (InFreshGame()) return;
            Returning(new Dictionary<string, object>());
            Boot();
            Run(ToPool + "\nclick FishMainPanel/Task_Button_new2\nwait 2");
            // The first mission asks to finish level 2; playing it opens 601002 as a level task of
            // type 1, with SwimTaskSystem on task 1.
            Assert.Equal("完成第2关", Ui("NewFishMissionPanel/list_01/0/font_01").text);
            Run("click NewFishMissionPanel/list_01/0/phb_button_play\nwait 1");
            Assert.True(Global.Instance.getIsLevelTaskModel && Singleton<PanelManager>.GetInstance().PoolTask);
            Assert.Equal(("601002", 1, 1), (Global.Instance.currentAdventureId, Global.Instance.getLevelTaskType, Singleton<SwimTaskSystem>.GetInstance().TaskIndex));

            // The end of a passed mission run, as the run's result screen does it: back in the pool the missions open.
            Singleton<SwimTaskSystem>.GetInstance().FinishTask();
            Tools.LoadScene("FishPool");
            Run("wait 5");
            // Controller c1 at 1 shows the reward ready; btn_get then gives 5 of item 4001001 and
            // opens the reward panel.
            Assert.Equal(1, ((GComponent)Ui("NewFishMissionPanel/list_01/0")).GetController("c1").selectedIndex);
            Run("click NewFishMissionPanel/list_01/0/btn_get\nwait 1");
            Assert.Equal(5, Item(4001001));
            Assert.NotNull(Ui("FishPropPanel"));
            // Reopened, the mission shows c1 at 3, and the saved task at index 1 (the TaskIndex
            // above) is PropIsGet, so the reward is not offered again.
            Run("click NewFishMissionPanel/yc_button_close\nwait 1\nclick FishMainPanel/Task_Button_new2\nwait 2");
            Assert.Equal(3, ((GComponent)Ui("NewFishMissionPanel/list_01/0")).GetController("c1").selectedIndex);
            Assert.Equal(SwimTaskType.PropIsGet, Tools.JsonToObject<SwimTaskData>(PlayerPrefs.GetString(GamePrefs.swimTaskData)).m_allTask[1].type);
        }

        [Fact]
        public void ANewDayBringsTheNextMissionOfEachGroup()
        {
            if (InFreshGame()) return;
            // Eight missions with rewards taken and m_time 100: on entering, the first three
            // become 2002, 2003 and 2006, unfinished, and m_time moves past the current game time.
            var tasks = new SwimTaskData { m_time = 100 };
            foreach (int id in new[] { 2001, 2004, 2005, 2007, 2009, 2011, 2013, 2015 }) tasks.m_allTask.Add(new swimtaskdata { m_id = id, type = SwimTaskType.PropIsGet });
            Returning(new Dictionary<string, object> { [GamePrefs.swimTaskData] = tasks });
            Boot();
            Run(ToPool);
            List<swimtaskdata> next = Singleton<SwimTaskSystem>.GetInstance().GetSaveData().m_allTask;
            Assert.Equal(new[] { 2002, 2003, 2006 }, new[] { next[0].m_id, next[1].m_id, next[2].m_id });
            Assert.Equal(SwimTaskType.NoFinish, next[0].type);
            Assert.True(Singleton<SwimTaskSystem>.GetInstance().GetSaveData().m_time > GameTimeSystem.GetInstance().GetTime());
        }

        [Fact]
        public void AFishIsRaisedWithGoldAndPiecesOrToolClipsUpToItsTopLevel()
        {
            if (InFreshGame()) return;
            // 3000 gold, 5 pieces (6001001) and 10 tool clips (4001004), with the clownfish owned.
            Returning(Clownfish(DateTime.Now, new Dictionary<string, object>()), gold: 3000, items: new Dictionary<int, int> { [6001001] = 5, [4001004] = 10 });
            Boot();
            Run(ToPool + "\nclick FishMainPanel/yc_yangzhi\nwait 2\nclick NewFishUpPanel/list_01/0/n16\nwait 1");
            // The first raise gives level 2 for 500 gold and the 5 pieces.
            Assert.Equal((2, 2500, 0), (Singleton<FishSystem>.GetInstance().GetFishData(501001).m_lv, Item(102), Item(6001001)));
            // The second raise goes through ToolClipPanel: level 3 for 1000 gold and the 10 clips,
            // also saved.
            Run("click NewFishUpPanel/list_01/0/n16\nwait 1\nclick ToolClipPanel/prompt/btn_sure\nwait 1");
            Assert.Equal((3, 1500, 0), (Singleton<FishSystem>.GetInstance().GetFishData(501001).m_lv, Item(102), Item(4001004)));
            Assert.Equal(3, Tools.JsonToObject<List<FishData>>(PlayerPrefs.GetString(GamePrefs.fishdata))[0].m_lv);
            // Level 3 is the top: a third click only gives the max-level notice.
            Run("click NewFishUpPanel/list_01/0/n16\nwait 1");
            Assert.Equal("满级了", Ui("PromptPanel/Prompt_main_1/Aquariu_Eject_02_05").text);
        }

        [Fact]
        public void TheBuildIsOfferedOnlyWithItsHammerAndGold()
        {
            if (InFreshGame()) return;
            Returning(new Dictionary<string, object> { [GamePrefs.poolData] = Pools() });
            Boot();
            // No hammer yet: the panel shows 0/1 and neither build button exists, so nothing is
            // spent or started.
            Assert.Contains("Title_01 GTextField \"0/1\"", Run(ToPool + "\nwait 5\nscreen"));
            foreach (string button in new[] { "yc_newbutton_04", "yc_cover_button_01" })
                Assert.Contains("no such object", Run("click FishMainPanel/con_levelUp/0/" + button + "\nwait 1"));
            Assert.Equal((0, 2000), (Singleton<PlayerInfoSystem>.GetInstance().HammerNum, Item(102)));
            Assert.Empty(Pool1().m_levelUpData);

            Singleton<PlayerInfoSystem>.GetInstance().HammerNum = 1;  // as a passed pool level gives it
            // With the hammer the click goes through (empty answer), taking the hammer and 1000
            // gold and starting one build.
            Assert.Equal("", Run("click FishMainPanel/con_levelUp/0/yc_newbutton_04\nwait 1"));
            Assert.Equal((0, 1000), (Singleton<PlayerInfoSystem>.GetInstance().HammerNum, Item(102)));
            Assert.Single(Pool1().m_levelUpData);
        }

        [Fact]
        public void TheNextPoolLevelWaitsForTheBuildingsItNeeds()
        {
            if (InFreshGame()) return;
            PlayerData info = Info();
            info.levelNum = 3;
            Returning(new Dictionary<string, object> { [GamePrefs.playinfo] = info });
            Boot();
            Run(ToPool);
            int hearts = Singleton<PlayerInfoSystem>.GetInstance().HeartNum;
            // Level 3 needs more parts: the start button is gone, the screen says two buildings
            // are missing, and no heart is spent nor the scene changed.
            string screen = Run("click FishMainPanel/yc_button_00\nwait 1\nscreen");
            Assert.Contains("no such object: FishMainPanel/yc_button_00", screen);
            Assert.Contains("还差(2)个建筑", screen);
            Assert.Equal(("FishPool", hearts), (Engine.CurrentScene, Singleton<PlayerInfoSystem>.GetInstance().HeartNum));
        }

        [Fact]
        public void TheLastPoolLevelIsPlayedOnceItsBuildingsStand()
        {
            if (InFreshGame()) return;
            var levels = ReadXml.Load<Game_SwimmingLevel>();
            PlayerData info = Info();
            // levelNum at the table's count and twelve parts done: the start button opens the
            // table's last level.
            info.levelNum = levels.Count;
            Returning(new Dictionary<string, object> { [GamePrefs.playinfo] = info, [GamePrefs.poolData] = Pools(upNum: 12) });
            Boot();
            Run(ToPool + "\nclick FishMainPanel/yc_button_00\nwait 1");
            Assert.Equal(levels[levels.Count - 1].level_id, Global.Instance.currentAdventureId);
            Assert.Equal("TFightScene", Engine.CurrentScene);
        }

        [Fact]
        public void AMissionOffersItsRewardOnlyOnceDoneAndItsPlayOnlyBefore()
        {
            if (InFreshGame()) return;
            Returning(new Dictionary<string, object>());
            Boot();
            const string mission = "NewFishMissionPanel/list_01/0/";
            // Before the mission is played, neither its reward button nor its replay button
            // exists, and no reward item is held.
            string open = Run(ToPool + "\nclick FishMainPanel/Task_Button_new2\nwait 2\nclick " + mission + "btn_get\nclick " + mission + "btn_playAgain\nwait 1");
            Assert.Contains("no such object: " + mission + "btn_get", open);
            Assert.Contains("no such object: " + mission + "btn_playAgain", open);
            Assert.Equal(0, Item(4001001));

            Run("click " + mission + "phb_button_play\nwait 1");
            // Once the mission is finished and the pool reloaded, its play button is gone too, and
            // the scene stays FishPool.
            Singleton<SwimTaskSystem>.GetInstance().FinishTask();
            Tools.LoadScene("FishPool");
            Assert.Contains("no such object: " + mission + "phb_button_play", Run("wait 5\nclick " + mission + "phb_button_play\nwait 1"));
            Assert.Equal("FishPool", Engine.CurrentScene);
        }

        [Fact]
        public void AFishInTheBuiltPoolProducesAndItsProduceIsCollected()
        {
            if (InFreshGame()) return;
            // The clownfish's produce is counted from four hours ago, in a pool with its parts
            // built.
            Returning(Clownfish(DateTime.Now.AddHours(-4), new Dictionary<string, object> { [GamePrefs.poolData] = Pools(upNum: 5, poolLv: 2, fishPoolLv: 0, pathLv: 0) }));
            Boot();
            Run(ToPool);
            Assert.NotNull(Ui("FishMainPanel/con_clock/0"));
            // Collecting gives either 50 gold (2000 to 2050) or one item 3001001, removes the spot
            // and sets the fish's produce count to 0.
            Run("click FishMainPanel/con_fishProp/0\nwait 1");
            Assert.True(Item(102) == 2050 || Item(3001001) == 1);
            Assert.Null(Ui("FishMainPanel/con_fishProp/0"));
            Assert.Equal(0, Singleton<FishSystem>.GetInstance().GetFishPropCount(501001));
        }

        [Fact]
        public void APoolLevelWithoutAFishIsPlayedThroughWithNoFishInItsMaps()
        {
            if (InFreshGame()) return;
            // Level 2 is next, and no fish record is saved.
            Returning(new Dictionary<string, object> { [GamePrefs.playinfo] = new PlayerData { playerName = "阿海星", heartNum = 9, levelNum = 2 } });
            Boot();
            Run(ToPool + "\nclick FishMainPanel/yc_button_00\nwait 1");
            Assert.Equal("601002", Global.Instance.currentAdventureId);

            // The run: its teaching steps, right of the mine and the ice block, then the key before the finish line.
            Run("wait 8\n" + Teach + "wait 2\n" + Teach + "wait 2\ntouch prop_8_1(Clone)\nwait 6\n" + Teach + "wait 11\ntouch prop_15_1(Clone)\nwait 6");
            // No fish chunk appears in this level's maps.
            Assert.Null(GameObject.Find("FishItem(Clone)"));
            Run("wait 22\n" + Back);
            Assert.Empty(Engine.Exceptions);
            Assert.Equal("FishPool", Engine.CurrentScene);
            // Passing it moves the saved level on to 3.
            Assert.Equal(3, Tools.JsonToObject<PlayerData>(PlayerPrefs.GetString(GamePrefs.playinfo)).levelNum);
        }
    }
}
