/*
 * Plays menu scripts through the GameRun base to check the daily task groups and the activity
 * centre: rewards per group, day resets, the seven-day login, the first-recharge gift and VIP.
 * Each test starts with BootToMenu, which seeds a save, boots and plays past the cover screen into
 * the menu. Races are steered by script commands and a fixed Random seed. Results are read from
 * the text Run returns, from saved prefs through Tools.getTaskData, and from item counts through
 * Have. Every test returns at once when InFreshGame() is true.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Talvenor.Tests
{
    public class TaskAndActivityTests : GameRun
    {
        /// <summary>
        /// Eleven seconds of loading, then the cover button and three seconds more, reach the main
        /// menu.
        /// </summary>
        const string ToMenu = "wait 11\nclick CoverPanel/Cover_ban/Cover_07\nwait 3\n";
        const string Activity = "HuoDongPanel/Huodong_main_1/";
        /// <summary>
        /// Opens the first tab of the activity list and presses its claim button.
        /// </summary>
        const string SevenDayLogin = "click " + Activity + "buttonlist/1\nclick " + Activity + "Huodong_main_qr/Open_08\nwait 1\n";

        // Starts with a save holding the given keys and values, if any, and goes through the intro to the menu.
        void BootToMenu(params (string key, object value)[] save)
        {
            SaveBeforeStart(save);
            Boot();
            Run(ToMenu);
        }

        // Progress at the end of a run, saved as GameOverMannger saves it.
        static void FinishTodaysGroup()
        {
            GameTaskData data = Tools.getTaskData();
            foreach (GameTaskItemData item in data.taskList)
            {
                // Setting each task's used time to its need and marking it over leaves the whole
                // current group complete without playing a race.
                item.usinglongTime = ReadXml.Instance.m_dailytask[item.taskId].task_need;
                item.IsGoOver = true;
            }
            GamePrefs.setPrefData(GamePrefs.playertaskdata, Tools.ObjectToJson(data));
        }

        /// <summary>
        /// Count held of an item id; below, ids 102 and 101 are used as gold and diamonds.
        /// </summary>
        static int Have(int item) { return Singleton<ItemSystem>.GetInstance().GetItemData(item).m_haveNum; }

        [Fact]
        public void ARankedRunFinishesTheTaskGroupWhoseRewardIsGrantedOnce()
        {
            if (InFreshGame()) return;
            // A returning player whose tasks of the day are not begun.
            BootToMenu((GamePrefs.teachdata, new TeachData { m_firstGame = true, m_box = true, m_rank = true }));
            // Reward of the first task group, the first entry of GetAllPropInfo.
            random_item reward = TaskSystem.GetInstance().GetAllPropInfo()[0].m_propInfo;
            int before = Have(reward.item_id);
            // Claiming before the tasks are done leaves the count unchanged.
            Run("click NewMainPanel/Task_Button_new\nclick TaskPanel/task/btn_get\nclick FishPropPanel/fish_tanchu_1/button_04\nclick TaskPanel/task/Task_Eject_new/Task_Eject_10\nwait 1");
            Assert.Equal(before, Have(reward.item_id));

            // the ranked race on the far right lane for a minute, over three double gold coins and past 5000 points: the run
            // shows the task done, its end saves it
            UnityEngine.Random.InitState(1);
            Assert.Contains("label count: 60/60", Run("click NewMainPanel/Main_10\nwait 9\ntouch prop_4_1(Clone)\nwait 61\nscreen"));
            // the done task's later counts leave its banner hidden
            Assert.DoesNotContain("label count:", Run("wait 10\nscreen"));
            // Pause, exit and go back to the menu, so the run's end saves its progress.
            Run("touch UI Root/Panel_UI/buttonpause\ntouch UI Root/Panel_Pause/UIValue/ButtoExit\nwait 10\ntouch UI Root/Panel_Over/UIValue/aftertask/ButtoBack\nwait 8");
            before = Have(reward.item_id);
            string tasks = Run("click NewMainPanel/Task_Button_new\nscreen");
            Assert.Contains("单局坚持60秒(60/60)", tasks);
            Assert.Contains("单局获得5000积分(5000/5000)", tasks);
            Assert.Contains("累计吃到3个双倍金币[img]ui://5qisuaa9x005[/img](3/3)", tasks);
            // btn_get is pressed twice and then the reward list entry is pressed, yet the count
            // must rise by exactly one item_count.
            string screen = Run("click TaskPanel/task/btn_get\nclick TaskPanel/task/btn_get\nclick TaskPanel/task/list_jiangli/0\nwait 1\nscreen");

            Assert.Equal(before + reward.item_count, Have(reward.item_id));
            Assert.Contains("panel FishPropPanel", screen);
            // After collecting, the panel moves to the second of four groups and records group 1
            // as over.
            Assert.Contains("今日第（2/4）组任务", screen);
            GameTaskData data = Tools.getTaskData();
            Assert.Equal((2, 1), (data.currentTaskGround, data.OverGroundList.Count));
        }

        [Fact]
        public void TheLongRampsOfARankedRunCountForTheThirdGroup()
        {
            if (InFreshGame()) return;
            // A returning player at the day's third group of tasks.
            var today = new GameTaskData { currentTaskGround = 3, logTime = DateTime.Now.Ticks };
            today.OverGroundList.AddRange(new[] { 1, 2 });
            foreach (int id in new[] { 1007, 1008, 1009 }) today.taskList.Add(new GameTaskItemData { taskId = id });
            BootToMenu((GamePrefs.teachdata, new TeachData { m_firstGame = true, m_box = true, m_rank = true }), (GamePrefs.playertaskdata, today));

            // the ranked race on the far left lane, over the long ramps of its first, third and fifth chunks
            UnityEngine.Random.InitState(1);
            Run("click NewMainPanel/Main_10\nwait 9\ntouch ChangTiaoTai(Clone)\nwait 50\ntouch UI Root/Panel_UI/buttonpause\n"
                + "touch UI Root/Panel_Pause/UIValue/ButtoExit\nwait 10\ntouch UI Root/Panel_Over/UIValue/aftertask/ButtoBack\nwait 8");
            Assert.Contains("累计冲上3次长跳台(3/3)", Run("click NewMainPanel/Task_Button_new\nscreen"));
            // taskList[1], task 1008, is the one the ramps complete.
            Assert.True(Tools.getTaskData().taskList[1].IsGoOver);
        }

        [Fact]
        public void AllFourGroupsOfTheDayCanBeCollected()
        {
            if (InFreshGame()) return;
            BootToMenu();
            // Each pass completes the current group and collects it through the same buttons,
            // which moves the save on to the next group.
            for (int group = 1; group <= 4; group++)
            {
                FinishTodaysGroup();
                Run("click NewMainPanel/Task_Button_new\nclick TaskPanel/task/btn_get\nclick FishPropPanel/fish_tanchu_1/button_04\nclick TaskPanel/task/Task_Eject_new/Task_Eject_10\nwait 1");
            }
            // After four passes every reward is marked got and IsOverAllGraoundTask reports the
            // day finished.
            Assert.All(TaskSystem.GetInstance().GetAllPropInfo(), prop => Assert.True(prop.m_get));
            Assert.True(Tools.IsOverAllGraoundTask());
        }

        [Fact]
        public void ANewDayStartsTheTasksAndTheirRewardsAnew()
        {
            if (InFreshGame()) return;
            // Yesterday's save sits at group 2 with group 1 over, and the reward list marks 500 of
            // item 102 as already got.
            var yesterday = new GameTaskData { currentTaskGround = 2, logTime = DateTime.Now.AddDays(-1).Ticks };
            yesterday.OverGroundList.Add(1);
            var got = new List<TaskPropData> { new TaskPropData(new random_item { item_id = 102, item_count = 500 }, true) };
            BootToMenu((GamePrefs.playertaskdata, yesterday), (GamePrefs.taskprop, got));

            // On the new day the panel shows group 1 with zero progress, and all four rewards are
            // neither got nor claimable.
            string screen = Run("click NewMainPanel/Task_Button_new\nscreen");
            Assert.Contains("今日第（1/4）组任务", screen);
            Assert.Contains("单局坚持60秒(0/60)", screen);
            Assert.Equal(4, TaskSystem.GetInstance().GetAllPropInfo().Count);
            Assert.All(TaskSystem.GetInstance().GetAllPropInfo(), prop => Assert.False(prop.m_get || prop.m_canGet));
        }

        [Fact]
        public void TheSevenDayLoginGrantsDayOneThenDayTwoOnTheNextDay()
        {
            if (InFreshGame()) return;
            BootToMenu();
            SevenDayData day1 = Singleton<SevenDaySystem>.GetInstance().GetPropInfo()[0];
            int before = Have(day1.propInfo.itemid);
            Assert.Contains("panel FishPropPanel", Run("click NewMainPanel/btn_recharge\n" + SevenDayLogin + "screen"));
            Assert.Equal(before + day1.propInfo.itemnum, Have(day1.propInfo.itemid));
            // A second claim on the same day shows the already-claimed message and grants nothing
            // more.
            Assert.Contains("今天您已经领取过了", Run("click " + Activity + "Huodong_main_qr/Open_08\nwait 1\nscreen"));
            Assert.Equal(before + day1.propInfo.itemnum, Have(day1.propInfo.itemid));

            // The next day's start finds the seven days begun a day earlier.
            Player.Game.Quit();
            // The start time is stored as a number in a string, and subtracting 24 * 3600 = 86400
            // moves it back one day counted in seconds.
            PlayerPrefs.SetString(GamePrefs.sevenstarttime, (long.Parse(PlayerPrefs.GetString(GamePrefs.sevenstarttime)) - 24 * 3600).ToString());
            PlayerPrefs.Save();
            Boot();
            Run("wait 11");
            SevenDayData day2 = Singleton<SevenDaySystem>.GetInstance().GetPropInfo()[1];
            before = Have(day2.propInfo.itemid);
            Run("click NewMainPanel/btn_recharge\n" + SevenDayLogin);
            Assert.Equal(before + day2.propInfo.itemnum, Have(day2.propInfo.itemid));
            // Day one and day two both read GOT afterwards.
            Assert.Equal((SevenPropType.GOT, SevenPropType.GOT), (Singleton<SevenDaySystem>.GetInstance().GetPropInfo()[0].m_type, day2.m_type));
        }

        [Fact]
        public void TheActivityCentreKeepsItsLocalTabsAndRefusesAnUnpaidVip()
        {
            if (InFreshGame()) return;
            BootToMenu();
            int motor = Singleton<PlayerInfoSystem>.GetInstance().UsingMotor;
            // Opens the activity centre from sign and presses the VIP buy button Open_12 with no
            // paid answer set.
            string screen = Run("click NewMainPanel/sign\nwait 1\nclick " + Activity + "n42/Open_12\nwait 1\nscreen");

            // No activity event data has been received, so only the local tabs are shown.
            Assert.Null(Global.Instance.getAcivityEventData);
            // The trailing space matches a tab's whole name, so huodong_button_seven does not also
            // match huodong_button_seven2.
            foreach (string tab in new[] { "huodong_button_vip ", "huodong_button_seven ", "huodong_button_cz " }) Assert.Contains(tab, screen);
            foreach (string tab in new[] { "seven2", "qdjl", "lbtj", "lbrw", "dhm", "yxgg" }) Assert.DoesNotContain("huodong_button_" + tab, screen);
            // The unpaid purchase shows no VIP message, leaves IsVip false and keeps the motor in
            // use.
            Assert.DoesNotContain("恭喜您获得了vip", screen);
            Assert.False(Singleton<PlayerInfoSystem>.GetInstance().IsVip);
            Assert.Equal(motor, Singleton<PlayerInfoSystem>.GetInstance().UsingMotor);
        }

        [Fact]
        public void TheFirstRechargeGiftWaitsForARechargeAndIsGrantedOnce()
        {
            if (InFreshGame()) return;
            BootToMenu();
            int gold = Have(102), diamonds = Have(101);
            const string buy = "click " + Activity + "Huodong_main_sc/Open_06\nwait 1\n";
            // Before any recharge, the gift button grants nothing.
            Run("click NewMainPanel/btn_recharge\nclick " + Activity + "buttonlist/2\n" + buy);
            Assert.Equal((gold, diamonds), (Have(102), Have(101)));

            SystemTools.MoneyIsGone(MoneyType.RMB, 6);  // as a paid purchase in the shop records it
            // After the recorded recharge, the gift is bought, its popup closed and the gift
            // bought again, yet only one grant of 10000 gold, 100 diamonds and role 701003
            // follows.
            Run(buy + "click FishPropPanel/fish_tanchu_1/button_04\nwait 1\n" + buy);
            Assert.Equal((gold + 10000, diamonds + 100), (Have(102), Have(101)));
            Assert.True(Singleton<RoleSystem>.GetInstance().RoleIsHave(701003));
        }

        [Fact]
        public void AVipIsNotOfferedTheVipAgainNorTheDaysGiftsTwice()
        {
            if (InFreshGame()) return;
            BootToMenu();
            // IsVip is set directly, without any purchase.
            Singleton<PlayerInfoSystem>.GetInstance().IsVip = true;
            int gold = Have(102), diamonds = Have(101);
            const string vip = Activity + "n42/";
            string[] gifts = { vip + "Huodong_main_vipban_01/Open_10", vip + "Huodong_main_vipban_02/Open_10", vip + "Huodong_main_vipban_03/Open_13" };
            Run("click NewMainPanel/btn_recharge\nclick " + string.Join("\nclick ", gifts) + "\nwait 1");
            // A second round finds each gift button and the VIP buy button gone from the screen,
            // and the totals show a single grant of 2888 gold and 5 diamonds.
            string again = Run("click " + string.Join("\nclick ", gifts) + "\nclick " + vip + "Open_12\nwait 1");
            foreach (string button in gifts) Assert.Contains("no such object: " + button, again);
            Assert.Contains("no such object: " + vip + "Open_12", again);
            Assert.Equal((gold + 2888, diamonds + 5), (Have(102), Have(101)));
        }

        [Fact]
        public void APaidVipCollectsTheDailyGoldDiamondsAndBox()
        {
            if (InFreshGame()) return;
            BootToMenu();
            // Sets the answer that the purchase call receives to paid, so Open_12 makes the player
            // a VIP.
            AndroidJavaObject.AnswerPaidForTests(true);
            int gold = Have(102), diamonds = Have(101);
            const string vip = "click " + Activity + "n42/";
            Run("click NewMainPanel/btn_recharge\n" + vip + "Open_12\nwait 1");
            Assert.True(Singleton<PlayerInfoSystem>.GetInstance().IsVip);

            // The three daily gifts are gold, diamonds and a box. The box opens BoxPropPanel, and
            // VipSystem records each gift as taken.
            string screen = Run(vip + "Huodong_main_vipban_01/Open_10\n" + vip + "Huodong_main_vipban_02/Open_10\n" + vip + "Huodong_main_vipban_03/Open_13\nwait 1\nscreen");
            Assert.Equal((gold + 2888, diamonds + 5), (Have(102), Have(101)));
            Assert.Contains("panel BoxPropPanel", screen);
            VipSystem system = Singleton<VipSystem>.GetInstance();
            Assert.True(system.GetGold && system.GetDiamond && system.OpenBox);
        }
    }
}
