/*
 * Plays a new player's first start on an empty save with scripted clicks, typing and waits. It
 * covers the cover's name field, which opens holding a name and whose dice draws from the name
 * tables, and names refused when empty or holding a banned word. It also covers the main menu's
 * map list and the first tutorial's steps into the fight scene. Checks read the UI through
 * Player.Game, the game's systems through Singleton and the saved playinfo through PlayerPrefs;
 * one test restarts the engine on the save folder to read what a later start loads.
 */
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;
using Xunit;

namespace Talvenor.Tests
{
    // A new player's first run: logo, story, name, main menu and the first tutorial up to the fight scene's load.
    public class FirstRunTests : GameRun
    {
        const string NameInput = "CoverPanel/Cover_ban/Cover_05";

        [Fact]
        public void NewPlayerNamesThemselvesAndFollowsTheFirstTutorialToTheFight()
        {
            if (InFreshGame()) return;
            Boot();
            // Eleven seconds take the start past the logo and story to the cover, whose name field
            // already holds a name.
            Assert.Contains("panel CoverPanel", Run("wait 11\nscreen"));
            string name = Player.Game.FindObject(NameInput).text;

            // Cover_07 takes the name: it reaches PlayerInfoSystem, the saved playinfo and the
            // menu's font_01, and the first tutorial step's text shows.
            string menu = Run("click CoverPanel/Cover_ban/Cover_07\nwait 3\nscreen");
            Assert.Equal(name, Singleton<PlayerInfoSystem>.GetInstance().PlayerName);
            Assert.Contains("\"playerName\":\"" + name + "\"", PlayerPrefs.GetString(GamePrefs.playinfo));
            Assert.Contains("font_01 GTextField \"" + name + "\"", menu);
            Assert.Contains(Singleton<TeachSystem>.GetInstance().GetTeachPlit(1).desc, menu);

            Assert.Contains(Singleton<TeachSystem>.GetInstance().GetTeachPlit(2).desc, Run("click TeachPanel\nwait 2\nscreen"));
            // Clicking the second step's highlight (Jiaoxue_02) opens FindSuccessPanel; five
            // seconds later the teaching level, id 2, is in TFightScene.
            Assert.Contains("panel FindSuccessPanel", Run("click TeachPanel/Jiaoxue_02\nwait 3\nscreen"));
            Run("wait 5");
            Assert.Equal("TFightScene", Engine.CurrentScene);
            Assert.True(Global.Instance.getIsGoInTeachLevel);
            Assert.Equal("2", Global.Instance.currentAdventureId);
        }

        [Fact]
        public void TypedNamesAreRefusedWhenEmptyOrBannedAndTakenAsThePlayersOwn()
        {
            if (InFreshGame()) return;
            Boot();
            Run("wait 11");
            // type with no text empties the field, so the name is refused as empty.
            Assert.Contains("名字不能为空！", Run("type " + NameInput + "\nclick CoverPanel/Cover_ban/Cover_07\nwait 1\nscreen"));
            // A name holding the third entry of the shield table is refused too: the menu does not
            // open and no name is stored.
            string screen = Run("type " + NameInput + " 小" + ReadXml.Instance.m_shieldInfo[2].text + "\nclick CoverPanel/Cover_ban/Cover_07\nwait 1\nscreen");
            Assert.Contains("名字不合法！", screen);
            Assert.DoesNotContain("panel NewMainPanel", screen);
            Assert.Equal("", Singleton<PlayerInfoSystem>.GetInstance().PlayerName);
            // type on a path that does not exist gives back this error text.
            Assert.Equal("no such object: CoverPanel/Cover_ban/nothing\n", Run("type CoverPanel/Cover_ban/nothing 海风"));

            Assert.Contains("font_01 GTextField \"海风号\"", Run("type " + NameInput + " 海风号\nclick CoverPanel/Cover_ban/Cover_07\nwait 3\nscreen"));
            Player.Game.Quit();
            Engine.Reset(SaveFolder); // what the next start reads
            Assert.Contains("\"playerName\":\"海风号\"", PlayerPrefs.GetString(GamePrefs.playinfo));
        }

        [Fact]
        public void TheDiceDrawsNamesFromTheNameTables()
        {
            if (InFreshGame()) return;
            Boot();
            Run("wait 11");
            var names = new HashSet<string>();
            // Every pairing of a type-0 name with a type-1 name: the set any drawn name must
            // belong to.
            foreach (nametable first in ReadXml.Instance.m_nameInfo)
                foreach (nametable second in ReadXml.Instance.m_nameInfo)
                    if (first.s_type == 0 && second.s_type == 1) names.Add(first.s_name + second.s_name);
            var drawn = new HashSet<string>();
            // Twenty draws; the name is recorded before each dice click, so the first one counted
            // is the name the cover opened with.
            for (int i = 0; i < 20; i++)
            {
                drawn.Add(Player.Game.FindObject(NameInput).text);
                Run("click CoverPanel/Cover_ban/shaizi");
            }
            Assert.Subset(names, drawn);
            // More than one distinct name shows the dice changes the name.
            Assert.True(drawn.Count > 1);
        }

        [Fact]
        public void TheMapListShowsItsMaps()
        {
            if (InFreshGame()) return;
            Boot();
            Run("wait 11\nclick CoverPanel/Cover_ban/Cover_07\nwait 3");
            var list = (GList)Player.Game.FindObject("NewMainPanel/list_map");
            // Three maps: the first two show controller c1 at their own index and the top score,
            // the third an empty title.
            Assert.Equal(3, list.numChildren);
            for (int i = 0; i < 2; i++)
            {
                var map = (ItemMapExt)list.GetChildAt(i);
                Assert.Equal(i, map.m_c1.selectedIndex);
                Assert.Equal(Singleton<PlayerInfoSystem>.GetInstance().TopScore.ToString(), map.m_Main_Title_02.text);
            }
            Assert.True(string.IsNullOrEmpty(((ItemMapExt)list.GetChildAt(2)).m_Main_Title_02.text));
        }

        [Fact]
        public void ATutorialStepGoesOnOnlyFromItsHighlightedSpot()
        {
            if (InFreshGame()) return;
            Boot();
            Run("wait 11\nclick CoverPanel/Cover_ban/Cover_07\nwait 3\nclick TeachPanel");
            // Clicking the step's spot and then the panel outside it does not reach
            // FindPlayerPanel; the next click on the spot (Jiaoxue_02) does, and closes
            // TeachPanel.
            Assert.DoesNotContain("panel FindPlayerPanel", Run("click TeachPanel/Jiaoxue_02\nwait 2\nclick TeachPanel\nwait 1\nscreen"));
            string screen = Run("click TeachPanel/Jiaoxue_02\nwait 0.5\nscreen");
            Assert.Contains("panel FindPlayerPanel", screen);
            Assert.DoesNotContain("panel TeachPanel", screen);
        }
    }
}
