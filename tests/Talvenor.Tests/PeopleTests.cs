/*
 * Checks the role screen and the boat screen of a returning player by scripted clicks, reading the
 * result from the screen text, the singletons and the saved JSON. BootToMenu writes the tutorial
 * and match data before the start, then enters the menu. From there each test opens PeoplePanel or
 * MotorUpPanel from the menu models, buys, picks or levels a model, and checks gold, clips, the
 * chosen ids and the strings saved under the game's prefs keys. Refusals are checked by the panel
 * that opens instead, or by a "no such object" line for a button that is not built.
 */
using FairyGUI;
using Talvenor.Main;
using UnityEngine;
using Xunit;

namespace Talvenor.Tests
{
    // The role screen (PeoplePanel) and the boat screen (MotorUpPanel), opened from the menu's models.
    public class PeopleTests : GameRun
    {
        // A returning player's save (the first tutorials seen, a race played), then the menu.
        void BootToMenu(bool roleAndBoatTeachSeen = true)
        {
            // The role and boat tutorial flags follow the parameter, and the match data gives the
            // role and boat in use at the start, which are checked later as unchanged.
            SaveBeforeStart(
                (GamePrefs.teachdata, new TeachData { m_firstGame = true, m_box = true, m_rank = true, m_role = roleAndBoatTeachSeen, m_motor = roleAndBoatTeachSeen }),
                (GamePrefs.matchData, new MatchData { m_playName = "小鱼", m_myUseRole = 701001, m_myUseMotor = 801001, m_otherUseRole = 701002, m_otherUseMotor = 801003, m_formID = 11 }));
            Boot();
            // Same entry into the menu as the main menu tests: wait for the start, then click the
            // cover.
            Run("wait 11\nclick CoverPanel/Cover_ban/Cover_07\nwait 3");
        }

        static ItemSystem Items { get { return Singleton<ItemSystem>.GetInstance(); } }

        /// <summary>
        /// Reads the player data back from the save, so the checks see what was written and not
        /// only what is held in memory.
        /// </summary>
        static PlayerData SavedPlayer() { return Tools.JsonToObject<PlayerData>(PlayerPrefs.GetString(GamePrefs.playinfo)); }

        [Fact]
        public void ARoleIsBoughtWithGoldChosenAndShownInTheMenu()
        {
            if (InFreshGame()) return;
            BootToMenu();
            // Three clicks on People_03 move the list to the role whose name is checked next.
            Run("click NewMainPanel/graph_touchRole\nwait 2\nclick PeoplePanel/People_03\nclick PeoplePanel/People_03\nclick PeoplePanel/People_03");
            Assert.Contains("People_12 GTextField \"Rob\"", Run("screen"));

            Run("click PeoplePanel/People_09/main_button_04\nwait 2");
            // Gold falls from the 2000 held at the start to 1200 once the role is bought.
            Assert.Equal(1200, Items.GoldCount);
            Assert.True(Singleton<RoleSystem>.GetInstance().RoleIsHave(703002));
            Assert.NotNull(GameObject.Find("ModelPropPanel"));

            // Closes the reward screen, picks the role, then leaves PeoplePanel so that the menu
            // shows the new model.
            Run("click ModelPropPanel/get\nwait 1\nclick PeoplePanel/People_09/main_button_01\nwait 1\nclick PeoplePanel/People_01/Chest_Title_02_02\nwait 2");
            Assert.Null(GameObject.Find("PeoplePanel"));
            Assert.Contains("graph_role GGraph holds=RenderImage[Rob_02]", Run("screen"));
            Assert.Equal(703002, SavedPlayer().usingRoleId);
            // The bought role is saved owned, with its first three skills at level 1 and the
            // fourth at level 0.
            Assert.Contains("\"role_id\":703002,\"role_skillOne_lv\":1,\"role_skillTwo_lv\":1,\"role_skillThree_lv\":1,\"role_skillFour_lv\":0,\"m_usingNum\":0,\"have\":true",
                PlayerPrefs.GetString(GamePrefs.roledata));
            Assert.Contains("{\"m_itemId\":102,\"m_haveNum\":1200}", PlayerPrefs.GetString(GamePrefs.itemdata));
        }

        [Fact]
        public void ASkillLevelsUpWithItsMaterialThenWithToolClips()
        {
            if (InFreshGame()) return;
            BootToMenu();
            // Adds ten of each of two items, one spent by the first skill level and one as tool
            // clips.
            Items.PlusItem(3001001, 10);
            Items.PlusItem(4001004, 10);
            Run("click NewMainPanel/graph_touchRole\nwait 2\nclick PeoplePanel/People_11/0/People_parts_04\nwait 2");
            RoleData talvenor = Singleton<RoleSystem>.GetInstance().GetRoleData(701001);
            // The first skill uses up its material (MagnetClip to 0) and leaves the ten tool clips
            // untouched.
            Assert.Equal((2, 0, 10), (talvenor.role_skillOne_lv, Items.MagnetClip, Items.ToolClip));

            // The second skill has no material, so the tool clip offer opens showing the ten held.
            Assert.Contains("helpme_06 GTextField \"10\"", Run("click PeoplePanel/People_11/1/People_parts_04\nwait 1\nscreen"));
            Assert.Equal(1, talvenor.role_skillTwo_lv);
            // Accepting the offer spends all ten tool clips and raises the second skill to 2.
            Run("click ToolClipPanel/prompt/btn_sure\nwait 2");
            Assert.Equal((2, 0), (talvenor.role_skillTwo_lv, Items.ToolClip));
            Assert.Null(GameObject.Find("ToolClipPanel"));
            Assert.Contains("\"role_id\":701001,\"role_skillOne_lv\":2,\"role_skillTwo_lv\":2", PlayerPrefs.GetString(GamePrefs.roledata));
        }

        [Fact]
        public void ToolClipsAreKeptWhenTheirOfferIsClosed()
        {
            if (InFreshGame()) return;
            BootToMenu();
            Items.PlusItem(4001004, 10);
            // Closing the offer with its other button must keep both the skill level and the
            // clips.
            Run("click NewMainPanel/graph_touchRole\nwait 2\nclick PeoplePanel/People_11/0/People_parts_04\nwait 1\nclick ToolClipPanel/prompt/Aquariu_Eject_02_04\nwait 2");
            Assert.Null(GameObject.Find("ToolClipPanel"));
            Assert.Equal((1, 10), (Singleton<RoleSystem>.GetInstance().GetRoleData(701001).role_skillOne_lv, Items.ToolClip));
        }

        [Fact]
        public void WithoutEnoughMoneyOrMaterialNothingIsBoughtOrLevelled()
        {
            if (InFreshGame()) return;
            BootToMenu();
            // People_04 shows a role that is not owned, and buying it without enough gold opens
            // the gift offer.
            Run("click NewMainPanel/graph_touchRole\nwait 2\nclick PeoplePanel/People_04\nclick PeoplePanel/People_09/main_button_04\nwait 1");
            Assert.NotNull(GameObject.Find("Gift2Panel"));
            Assert.False(Singleton<RoleSystem>.GetInstance().RoleIsHave(701002));
            Assert.Equal((2000, 0), (Items.GoldCount, Items.DiamondCount));

            // a role not bought is not levelled, even with the material
            Items.PlusItem(3001001, 10);
            // The material stays unspent because the role is not owned.
            Run("click PeoplePanel/People_11/0/People_parts_04\nwait 1");
            Assert.Equal((1, 10), (Singleton<RoleSystem>.GetInstance().GetRoleData(701002).role_skillOne_lv, Items.MagnetClip));

            // Back on the owned role, the second skill with no tool clips opens GetClipPanel
            // instead of the tool clip offer.
            Run("click PeoplePanel/People_03\nclick PeoplePanel/People_11/1/People_parts_04\nwait 1");
            Assert.Null(GameObject.Find("ToolClipPanel"));
            Assert.NotNull(GameObject.Find("GetClipPanel"));
            Assert.Equal(1, Singleton<RoleSystem>.GetInstance().GetRoleData(701001).role_skillTwo_lv);
        }

        [Fact]
        public void ABoatIsBoughtChosenAndLevelledUp()
        {
            if (InFreshGame()) return;
            BootToMenu();
            Items.PlusItem(4001001, 10);
            Items.PlusItem(4001004, 10);
            // Two clicks on People_04 reach the boat whose name is checked next.
            Run("click NewMainPanel/graph_touchMotor\nwait 2\nclick MotorUpPanel/People_04\nclick MotorUpPanel/People_04");
            Assert.Contains("People_12 GTextField \"海豚号\"", Run("screen"));
            Run("click MotorUpPanel/People_09/main_button_04\nwait 2\nclick ModelPropPanel/get\nwait 1\nclick MotorUpPanel/People_09/main_button_01\nwait 1");
            // Gold falls from 2000 to 1000 after the boat is bought.
            Assert.Equal(1000, Items.GoldCount);
            Assert.Equal(802002, SavedPlayer().usingMotorId);

            // Levels the first ability with its material and the second with the tool clip offer,
            // so both kinds of clip end at 0.
            Run("click MotorUpPanel/People_11/0/People_parts_04\nwait 2\nclick MotorUpPanel/People_11/1/People_parts_04\nwait 1\nclick ToolClipPanel/prompt/btn_sure\nwait 2");
            MotorData dolphin = Singleton<MotorSystem>.GetInstance().GetMotorData(802002);
            Assert.Equal((2, 2, 1), (dolphin.motor_abilityOne_lv, dolphin.motor_abilityTwo_lv, dolphin.motor_abilityThree_lv));
            Assert.Equal((0, 0), (Items.SpeedTimeClip, Items.ToolClip));

            // With no clips left, the third ability opens GetClipPanel and stays at level 1.
            Run("click MotorUpPanel/People_11/2/People_parts_04\nwait 1");
            Assert.NotNull(GameObject.Find("GetClipPanel"));
            Assert.Equal(1, dolphin.motor_abilityThree_lv);

            // Closing GetClipPanel leaves a gift panel that has to be closed before MotorUpPanel
            // can be left.
            Run("click GetClipPanel/GetClip/btn_close\nwait 1\nclick GiftPanel/gift/btn_close\nwait 1\nclick MotorUpPanel/People_01/Chest_Title_02_02\nwait 2");
            Assert.Contains("graph_motor GGraph holds=RenderImage[Motor_04]", Run("screen"));
            Assert.Contains("\"motor_id\":802002,\"motor_abilityOne_lv\":2,\"motor_abilityTwo_lv\":2,\"motor_abilityThree_lv\":1,\"motor_abilityFour_lv\":0,\"have\":true",
                PlayerPrefs.GetString(GamePrefs.motordata));
        }

        [Fact]
        public void AVipTakesTheDaysTryBoatWithoutBuyingIt()
        {
            if (InFreshGame()) return;
            BootToMenu();
            Singleton<PlayerInfoSystem>.GetInstance().IsVip = true;
            // The VIP's try boat of the day is set directly, so the boat screen offers it.
            Singleton<VipSystem>.GetInstance().TryBoat = 801003;
            Run("click NewMainPanel/graph_touchMotor\nwait 2\nclick MotorUpPanel/People_04");
            // c1=6 is the state that shows the try button for the boat.
            Assert.Contains("People_09 GButton c1=6", Run("screen"));
            // Trying the boat makes it the one in use without owning it or spending gold or
            // diamonds.
            Run("click MotorUpPanel/People_09/btn_try\nwait 1");
            Assert.Equal(801003, SavedPlayer().usingMotorId);
            Assert.False(Singleton<MotorSystem>.GetInstance().MotorIsHave(801003));
            Assert.Equal((2000, 0), (Items.GoldCount, Items.DiamondCount));
            Assert.Contains("graph_motor GGraph holds=RenderImage[Motor_03]", Run("screen"));
        }

        [Fact]
        public void TheRoleAndBoatTutorialsShowOnce()
        {
            if (InFreshGame()) return;
            // Both tutorial flags are cleared, so each screen shows its tutorial on the first
            // visit.
            BootToMenu(false);
            Assert.Contains("这里可以挑选角色。", Run("click NewMainPanel/graph_touchRole\nwait 2\nscreen"));
            Assert.Contains("每个角色都有自己的技能。", Run("click RoleTeachPanel\nwait 2\nscreen"));
            Run("click RoleTeachPanel\nwait 1");
            Assert.Null(GameObject.Find("RoleTeachPanel"));
            // The role flag is saved once the tutorial closes, and the second visit then shows no
            // tutorial.
            Assert.True(Tools.JsonToObject<TeachData>(PlayerPrefs.GetString(GamePrefs.teachdata)).m_role);

            Run("click PeoplePanel/People_01/Chest_Title_02_02\nwait 2\nclick NewMainPanel/graph_touchRole\nwait 2");
            Assert.NotNull(GameObject.Find("PeoplePanel"));
            Assert.Null(GameObject.Find("RoleTeachPanel"));

            Run("click PeoplePanel/People_01/Chest_Title_02_02\nwait 2\nclick NewMainPanel/graph_touchMotor\nwait 2");
            Assert.Contains("这里可以升级摩托艇。", Run("screen"));
            Run("click MotorTeachPanel\nwait 2\nclick MotorTeachPanel\nwait 1");
            Assert.Null(GameObject.Find("MotorTeachPanel"));
            Assert.True(Tools.JsonToObject<TeachData>(PlayerPrefs.GetString(GamePrefs.teachdata)).m_motor);
        }

        [Fact]
        public void ARoleOrBoatNotOwnedIsNeitherChosenNorTakenFree()
        {
            if (InFreshGame()) return;
            BootToMenu();
            // Three clicks on People_04 reach an unowned role whose buy and pick buttons are not
            // built.
            string role = Run("click NewMainPanel/graph_touchRole\nwait 2\nclick PeoplePanel/People_04\nclick PeoplePanel/People_04\nclick PeoplePanel/People_04\nscreen\n"
                + "click PeoplePanel/People_09/main_button_04\nclick PeoplePanel/People_09/main_button_01\nwait 1");
            Assert.Contains("People_12 GTextField \"安吉拉\"", role);
            Assert.Contains("no such object: PeoplePanel/People_09/main_button_04", role);
            Assert.Contains("no such object: PeoplePanel/People_09/main_button_01", role);
            Assert.False(Singleton<RoleSystem>.GetInstance().RoleIsHave(702002));

            string boat = Run("click PeoplePanel/People_01/Chest_Title_02_02\nwait 2\nclick NewMainPanel/graph_touchMotor\nwait 2\nclick MotorUpPanel/People_04\n"
                + "click MotorUpPanel/People_09/main_button_01\nclick MotorUpPanel/People_09/btn_try\nwait 1");
            Assert.Contains("no such object: MotorUpPanel/People_09/main_button_01", boat);
            Assert.Contains("no such object: MotorUpPanel/People_09/btn_try", boat);
            // The role and boat in use are still the ones from the saved match data.
            Assert.Equal((701001, 801001), (SavedPlayer().usingRoleId, SavedPlayer().usingMotorId));
        }

        [Fact]
        public void TheIntimacyBarFillsTenAHeartAndTheKissTellsHowToRaiseIt()
        {
            if (InFreshGame()) return;
            BootToMenu();
            // A use count of 15 should fill one heart, since each heart takes ten.
            Singleton<RoleSystem>.GetInstance().GetRoleData(701001).m_usingNum = 15;
            Run("click NewMainPanel/graph_touchRole");
            // The model at index 1 of the list is the one in the middle, the selected role.
            UI_con_model talvenor = (UI_con_model)Player.Game.FindObject("PeoplePanel/list_model/1");
            // Heart index 1 and bars of 10 and 5 follow from 15 = 10 + 5.
            Assert.Equal(1, talvenor.m_heartCtrl.selectedIndex);
            Assert.Equal((10.0, 5.0), (talvenor.m_heart.m_qinmidu_01.value, talvenor.m_heart.m_qinmidu_02.value));
            // the role in the middle says hello on its model
            Assert.True(talvenor.m_graph_model.displayObject is GoWrapper model
                && model.wrapTarget.GetComponentInChildren<ToolsRoleAction>().IsPlaying("Head"));

            // The kiss button shows the text on how to raise the bar.
            Assert.Contains("每次升级或者闯关都能增加好感度哦", Run("click PeoplePanel/graph_kiss\nwait 1\nscreen"));
        }
    }
}
