/*
 * Checks a cold start of the game through the GameRun base. Boot starts the game, and
 * SaveBeforeStart seeds saved prefs before that. Run plays a newline-separated script of commands
 * such as wait and screen, and returns text that the asserts search. The tests follow the start
 * from the loading scene to the menu, then check what the start sets up: config tables loaded in
 * order and by field name, first saves for role and motor, the daily task group reset on a new
 * day, and saves read back from JSON, including saves older than a table's last row. Every test
 * returns at once when InFreshGame() is true.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Talvenor.Tests
{
    public class StartTests : GameRun
    {
        [Fact]
        public void StartingBuildsTheGateAndGoesToTheLoadingScene()
        {
            if (InFreshGame()) return;
            Boot();
            // SDKMannger exists right after Boot and is still found in the loading scene, while
            // TGameGateMannger is gone by then, so the first survives the scene change and the
            // second does not.
            Assert.NotNull(GameObject.Find("SDKMannger"));
            Run("wait 0.2");
            Assert.Equal("TGameLoad", Engine.CurrentScene);
            Assert.NotNull(GameObject.Find("SDKMannger"));
            Assert.Null(GameObject.Find("TGameGateMannger"));
        }

        [Fact]
        public void LoadingReachesTheMenuWithTablesAndFirstSaves()
        {
            if (InFreshGame()) return;
            Boot();
            // The loading screen's text is checked 0.2 seconds in, and ten more seconds reach the
            // menu.
            Assert.Contains("汤姆正在努力赶来", Run("wait 0.2\nscreen"));
            Run("wait 10");
            Assert.Equal("TGameMenu", Engine.CurrentScene);
            // Copying the keys into a List keeps the dictionary's order, so index 0 is the first
            // role row, 701001.
            Assert.Equal(701001, new List<int>(ReadXml.Instance.m_Role.Keys)[0]);
            Assert.True(Singleton<RoleSystem>.GetInstance().GetRoleData(701001).have);
            Assert.True(Singleton<MotorSystem>.GetInstance().GetMotorData(801001).have);
            Assert.True(PlayerPrefs.HasKey(GamePrefs.roledata) && PlayerPrefs.HasKey(GamePrefs.motordata));
        }

        [Fact]
        public void ADayChangeStartsANewTaskGroup()
        {
            if (InFreshGame()) return;
            Boot();
            Run("wait 10");
            GameTaskData today = Tools.getTaskData();
            // Group 2 saved on the same day reads back unchanged, so getTaskData keeps a same-day
            // save as it is.
            today.currentTaskGround = 2;
            today.OverGroundList.Add(1);
            GamePrefs.setPrefData(GamePrefs.playertaskdata, Tools.ObjectToJson(today));
            Assert.Equal(2, Tools.getTaskData().currentTaskGround);

            // With logTime moved one day back, getTaskData starts over: group 1, no finished
            // groups, and one task for each entry of the group 1 daily list.
            today.logTime = DateTime.Now.AddDays(-1).Ticks;
            GamePrefs.setPrefData(GamePrefs.playertaskdata, Tools.ObjectToJson(today));
            GameTaskData next = Tools.getTaskData();
            Assert.Equal(1, next.currentTaskGround);
            Assert.Empty(next.OverGroundList);
            Assert.Equal(ReadXml.Instance.m_dailyTaskList[1].Count, next.taskList.Count);
        }

        [Fact]
        public void SavesWithoutAnEmptyConstructorLoadBackWhole()
        {
            if (InFreshGame()) return;
            // FishData is built only through its two-argument constructor, and the id, the owned
            // flag and a level of 3 must all survive a JSON round trip inside a list.
            var fish = new FishData(502001, true) { m_lv = 3 };
            FishData back = Tools.JsonToObject<List<FishData>>(Tools.ObjectToJson(new List<FishData> { fish }))[0];
            Assert.Equal((502001, true, 3), (back.m_fishId, back.m_have, back.m_lv));
        }

        [Fact]
        public void SavesFromBeforeATableGainedItsLastRowLoadByIdAndTheNewRowStartsAsForANewPlayer()
        {
            if (InFreshGame()) return;
            // A returning player's saves, written before each table's last row was added, most in another order.
            SaveBeforeStart();
            List<int> items = ReadXml.Load<Game_Item>().ConvertAll(r => r.item_id), fish = ReadXml.Load<aquatic_info>().ConvertAll(r => r.aquatic_id),
                boxes = ReadXml.Load<aquariums_info>().ConvertAll(r => r.aquaria_id), roles = ReadXml.Load<role>().ConvertAll(r => r.role_id),
                motors = ReadXml.Load<motorboat>().ConvertAll(r => r.motorboat_id);
            // Older drops a table's last id and reverses the rest, so [a, b, c] is saved as [b,
            // a].
            List<int> Older(List<int> ids) { List<int> older = ids.GetRange(0, ids.Count - 1); older.Reverse(); return older; }
            // Each item is saved with its table position plus one, so items[0] holds 1. Boxes keep
            // table order, with only the last row removed.
            SaveBeforeStart((GamePrefs.itemdata, Older(items).ConvertAll(id => new ItemData(id, items.IndexOf(id) + 1))),
                (GamePrefs.fishdata, Older(fish).ConvertAll(id => new FishData(id, true))),
                (GamePrefs.fishtimedata, Older(fish).ConvertAll(id => new FishTimeData(DateTime.Now.Ticks, id))),
                (GamePrefs.fishboxdata, boxes.GetRange(0, boxes.Count - 1).ConvertAll(id => new WaterBoxData(id, true))),
                (GamePrefs.roledata, Older(roles).ConvertAll(id => new RoleData(id, true))),
                (GamePrefs.motordata, Older(motors).ConvertAll(id => new MotorData(id, true))));
            Boot();
            Run("wait 10");

            ItemSystem item = Singleton<ItemSystem>.GetInstance();
            // The last row of each table is absent from the save and must read as it would for a
            // new player: zero items, a fish not owned with level lv_init and time 0, a box not
            // owned at lv_init, and a role and a motor not owned.
            Assert.Equal((1, 0), (item.GetItemData(items[0]).m_haveNum, item.GetItemData(items[^1]).m_haveNum));
            FishSystem fishes = Singleton<FishSystem>.GetInstance();
            Assert.Equal((true, false, ReadXml.Instance.m_fishInfo[fish[^1]].lv_init), (fishes.FishIsHave(fish[0]), fishes.FishIsHave(fish[^1]), fishes.GetFishData(fish[^1]).m_lv));
            Assert.Equal(0, fishes.GetFishTime(fish[^1]));
            FishBoxSystem box = Singleton<FishBoxSystem>.GetInstance();
            // boxes[^2] is the last box row present in the save.
            Assert.Equal((true, false), (box.FishBoxIsHave(boxes[^2]), box.FishBoxIsHave(boxes[^1])));
            Assert.Equal(ReadXml.Instance.m_aquariumsInfo[boxes[^1]].lv_init, box.GetFishBoxData(boxes[^1]).lv);
            Assert.Equal((true, false), (Singleton<RoleSystem>.GetInstance().GetRoleData(roles[0]).have, Singleton<RoleSystem>.GetInstance().GetRoleData(roles[^1]).have));
            Assert.Equal((true, false), (Singleton<MotorSystem>.GetInstance().GetMotorData(motors[0]).have, Singleton<MotorSystem>.GetInstance().GetMotorData(motors[^1]).have));
        }

        [Fact]
        public void TableRowsAreFilledByFieldName()
        {
            if (InFreshGame()) return;
            Boot();
            // Load fills the role object from the table row by matching field names, so both the
            // id and a non-empty name come through.
            role first = ReadXml.Load<role>()[0];
            Assert.Equal(701001, first.role_id);
            Assert.False(string.IsNullOrEmpty(first.role_name));
            // A class with no table of its name loads as an empty list instead of failing.
            Assert.Empty(ReadXml.Load<NoSuchTable>());
        }

        /// <summary>
        /// Config class that no table matches, used for the empty-load check.
        /// </summary>
        class NoSuchTable : BaseConfDataClass { }
    }
}
