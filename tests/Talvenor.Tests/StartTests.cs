/*
 * Checks the start-up path and the loading helpers. Booting creates SDKMannger; within 0.2 seconds
 * the game moves to TGameLoad, and about 10 seconds later it reaches the menu with the tables read
 * and the first role and motor saved. Other tests rewrite the daily task save through GamePrefs
 * and read it back with Tools.getTaskData, round-trip save JSON, and load table rows with
 * ReadXml.Load.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Talvenor.Tests
{
    public class StartTests : GameRun
    {
        /// <summary>
        /// After 0.2 seconds the scene is TGameLoad. SDKMannger survives the scene switch, while
        /// TGameGateMannger is gone.
        /// </summary>
        [Fact]
        public void StartingBuildsTheGateAndGoesToTheLoadingScene()
        {
            if (InFreshGame()) return;
            Boot();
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
            // screen returns the rendered text, so the loading message is checked before the
            // 10-second wait for the menu.
            Assert.Contains("汤姆正在努力赶来", Run("wait 0.2\nscreen"));
            Run("wait 10");
            Assert.Equal("TGameMenu", Engine.CurrentScene);
            // The first key of the role table. Role 701001 and motor 801001 are both owned after
            // the first save.
            Assert.Equal(701001, new List<int>(ReadXml.Instance.m_Role.Keys)[0]);
            Assert.True(Singleton<RoleSystem>.GetInstance().GetRoleData(701001).have);
            Assert.True(Singleton<MotorSystem>.GetInstance().GetMotorData(801001).have);
            Assert.True(PlayerPrefs.HasKey(GamePrefs.roledata) && PlayerPrefs.HasKey(GamePrefs.motordata));
        }

        /// <summary>
        /// Stores group 2 with group 1 finished and reads it back unchanged. Moving logTime one day
        /// back makes getTaskData start over at group 1, with no finished groups and the task count
        /// of daily list 1.
        /// </summary>
        [Fact]
        public void ADayChangeStartsANewTaskGroup()
        {
            if (InFreshGame()) return;
            Boot();
            Run("wait 10");
            GameTaskData today = Tools.getTaskData();
            today.currentTaskGround = 2;
            today.OverGroundList.Add(1);
            GamePrefs.setPrefData(GamePrefs.playertaskdata, Tools.ObjectToJson(today));
            Assert.Equal(2, Tools.getTaskData().currentTaskGround);

            today.logTime = DateTime.Now.AddDays(-1).Ticks;
            GamePrefs.setPrefData(GamePrefs.playertaskdata, Tools.ObjectToJson(today));
            GameTaskData next = Tools.getTaskData();
            Assert.Equal(1, next.currentTaskGround);
            Assert.Empty(next.OverGroundList);
            Assert.Equal(ReadXml.Instance.m_dailyTaskList[1].Count, next.taskList.Count);
        }

        /// <summary>
        /// FishData is built through its two-argument constructor, and the JSON round trip must
        /// still return the id, the have flag and the level.
        /// </summary>
        [Fact]
        public void SavesWithoutAnEmptyConstructorLoadBackWhole()
        {
            if (InFreshGame()) return;
            var fish = new FishData(502001, true) { m_lv = 3 };
            FishData back = Tools.JsonToObject<List<FishData>>(Tools.ObjectToJson(new List<FishData> { fish }))[0];
            Assert.Equal((502001, true, 3), (back.m_fishId, back.m_have, back.m_lv));
        }

        /// <summary>
        /// ReadXml.Load fills role rows by field name. A type with no matching table gives an empty
        /// list rather than null.
        /// </summary>
        [Fact]
        public void TableRowsAreFilledByFieldName()
        {
            if (InFreshGame()) return;
            Boot();
            role first = ReadXml.Load<role>()[0];
            Assert.Equal(701001, first.role_id);
            Assert.False(string.IsNullOrEmpty(first.role_name));
            Assert.Empty(ReadXml.Load<NoSuchTable>());
        }

        /// <summary>
        /// Derives from BaseConfDataClass only to give Load a type that has no table.
        /// </summary>
        class NoSuchTable : BaseConfDataClass { }
    }
}
