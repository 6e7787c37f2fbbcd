/*
 * Drives the game through scripted commands passed to Run ("click", "wait", "screen") and checks
 * the panels on screen and the singletons' state for the ranked race, its dan stars, the dan
 * reward and the leaderboard. Most tests write their saves through ReturningPlayer, which must
 * come before Boot because it goes through SaveBeforeStart, then enter the main menu with Menu.
 * Race does not play the run: it sets the end-of-run scores and loads TGameMenu, where the result
 * and rank panels read them. Stars are read from DanSystem, from the star widgets through Star and
 * from the dan icon through DanIcon.
 */
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;
using Xunit;

namespace Talvenor.Tests
{
    // The ranked race against a virtual opponent, the dan stars it wins or loses, the dan reward and the leaderboard.
    public class RankTests : GameRun
    {
        /// <summary>
        /// Every test runs this right after Boot: an 11 second wait, then the cover button, then 3
        /// seconds for the main menu.
        /// </summary>
        const string Menu = "wait 11\nclick CoverPanel/Cover_ban/Cover_07\nwait 3";
        /// <summary>
        /// Win and Lose are set as the run's score, and the star counts asserted rely on 100000
        /// beating the virtual opponent and 100 losing to it.
        /// </summary>
        const int Win = 100000;
        const int Lose = 100;

        // A returning player's saves, written before the start: the first tutorials done, the given dan stars, the
        // score multiplier (topTimes) raised by the pool and the aquarium.
        void ReturningPlayer(DanData dan, bool rankTaught = true, int topTimes = 1)
        {
            // m_firstGame and m_box set to true keep those tutorials from starting; with m_rank
            // false, the first result leads into RankTeachPanel, as the first test shows.
            SaveBeforeStart((GamePrefs.teachdata, new TeachData { m_firstGame = true, m_box = true, m_rank = rankTaught }),
                (GamePrefs.danData, dan), (GamePrefs.playinfo, new PlayerData { topTimes = topTimes }));
        }

        /// <summary>
        /// Every test builds its dan save here except the reward test, which also needs
        /// m_passStars.
        /// </summary>
        static DanData Stars(int stars) { return new DanData { m_stars = stars, clearDan = int.MaxValue }; }

        // The race from the start button to the run, then the end of the run as GameOverMannger leaves it: the
        // score of the run (OnEnable), the top score (InitData), back to the menu (onFuncExitGame).
        void Race(int score, string start = "NewMainPanel/Main_10")
        {
            // The 7.5 second wait covers the search and the start of the run; the mode check
            // proves the race was entered before its end is faked.
            Run("click " + start + "\nwait 7.5");
            Assert.Equal(GameModelType.GameModelType_Nolmal, Global.Instance.currentGameModelType);
            // Both scores are set, so the result panel and the top score see the same value.
            Global.Instance.getEndlessOverScore = score;
            Singleton<PlayerInfoSystem>.GetInstance().TopScore = score;
            Tools.LoadScene("TGameMenu");
            Run("wait 3");
        }

        static int Star(int n)
        {
            // Index 1 means the star is lit and 0 means unlit: after a first win, Star(1) is 1.
            // The name is built as "0" + n, so n must be a single digit.
            return ((Talvenor.Z_phb.UI_phb_stars)Player.Game.FindObject("NewRankPanel/phb_main_1/n34/phb_stars_0" + n)).m_c1.selectedIndex;
        }

        /// <summary>
        /// Dan ids start at 1 and m_dan at 0, so DanIcon(1) reads m_dan[0].
        /// </summary>
        static string DanIcon(int id) { return UIPackage.GetItemURL("Z_phb", ReadXml.Instance.m_dan[id - 1].icon_name); }

        static string Text(string path) { return Player.Game.FindObject(path).text; }

        [Fact]
        public void AWonRaceShowsTheResultLightsAStarAndTeachesTheRankScreen()
        {
            // Each test returns at once when InFreshGame() is true.
            if (InFreshGame()) return;
            ReturningPlayer(Stars(0), rankTaught: false);
            Boot();
            Run(Menu);
            // The 3.5 second wait stops on the search's success panel, which must show the
            // opponent name from MatchSystem's saved match.
            string vs = Run("click NewMainPanel/Main_10\nwait 3.5\nscreen");
            Assert.Contains("panel FindSuccessPanel", vs);
            Assert.Contains("\"" + Singleton<MatchSystem>.GetInstance().GetSaveMatchData().m_playName + "\"", vs);

            Run("wait 4");
            // Only the run score is set here, not TopScore as in Race.
            Global.Instance.getEndlessOverScore = Win;
            Tools.LoadScene("TGameMenu");
            string result = Run("wait 3\nscreen");
            Assert.Contains("panel NewResultPanel", result);
            Assert.Contains("Main_Title_01 GTextField \"" + Win + "\"", result);

            Run("click NewResultPanel\nwait 3");
            // A win on 0 stars gives 1 star and lights the first star widget.
            Assert.Equal(1, Singleton<DanSystem>.GetInstance().GetStarNum());
            Assert.Equal(1, Star(1));
            Assert.Equal("1", Text("NewRankPanel/phb_main_1/phb_ban_01/Main_Title_03"));

            Assert.Contains("panel RankTeachPanel", Run("screen"));
            // Nine clicks step through the rank teaching; after it the game is in FishPool and
            // m_rank is saved as true.
            for (int i = 0; i < 9; i++) Run("click RankTeachPanel\nwait 1");
            Run("wait 3");
            Assert.Equal("FishPool", Engine.CurrentScene);
            Assert.True(Singleton<TeachSystem>.GetInstance().GetData().m_rank);
        }

        [Fact]
        public void LostRacesTakeStarsAndDropTheDanOnlyBelowItsBottom()
        {
            if (InFreshGame()) return;
            ReturningPlayer(Stars(4));
            Boot();
            Run(Menu);
            Race(Lose);
            Run("click NewResultPanel\nwait 3");
            // Trace: 4 stars minus one loss leaves 3, and the icon is still dan 2's.
            Assert.Equal(3, Singleton<DanSystem>.GetInstance().GetStarNum());
            Assert.Equal(DanIcon(2), Player.Game.FindObject("NewRankPanel/phb_main_1/zzq_01").icon);
            // A lost race lights no star.
            Assert.Equal(0, Singleton<DanSystem>.GetInstance().LightStar());

            // The rank panel is open after the result, so the next race starts from its button.
            Race(Lose, "NewRankPanel/phb_main_1/phb_button_01");
            Run("click NewResultPanel\nwait 3");
            Assert.Equal(2, Singleton<DanSystem>.GetInstance().GetStarNum());
            // A second loss leaves 2 stars, and only now does the icon fall to dan 1's.
            Assert.Equal(DanIcon(1), Player.Game.FindObject("NewRankPanel/phb_main_1/zzq_01").icon);
        }

        [Fact]
        public void AWinOnTheLastStarOfADanMovesUpToTheNext()
        {
            if (InFreshGame()) return;
            ReturningPlayer(Stars(3));
            Boot();
            Run(Menu);
            Race(Win);
            Run("click NewResultPanel\nwait 5");
            // Trace: 3 stars plus a win gives 4, the icon is dan 2's, and only the first star of
            // the new dan is lit.
            Assert.Equal(4, Singleton<DanSystem>.GetInstance().GetStarNum());
            Assert.Equal(DanIcon(2), Player.Game.FindObject("NewRankPanel/phb_main_1/zzq_01").icon);
            Assert.Equal((1, 0), (Star(1), Star(2)));
        }

        // A first race lost, before the rank screen was taught: its close button still leads back to the menu.
        [Fact]
        public void ALossWithNoStarsTakesNone()
        {
            if (InFreshGame()) return;
            ReturningPlayer(Stars(0), rankTaught: false);
            Boot();
            Run(Menu);
            Race(Lose);
            Run("click NewResultPanel\nwait 3");
            Assert.Equal(0, Singleton<DanSystem>.GetInstance().GetStarNum());
            Assert.Equal(DanIcon(1), Player.Game.FindObject("NewRankPanel/phb_main_1/zzq_01").icon);
            // The rank panel's close button must leave that panel even though the rank screen was
            // never taught.
            Assert.DoesNotContain("panel NewRankPanel", Run("click NewRankPanel/phb_main_1/phb_button_04\nwait 3\nscreen"));
        }

        // The winner shown and the star both follow the opponent's score, not the dan's target score: a score above
        // the target but below the opponent's loses, one below the target but above the opponent's wins.
        [Fact]
        public void TheStarFollowsTheWinnerTheResultScreenShows()
        {
            if (InFreshGame()) return;
            ReturningPlayer(Stars(4));
            Boot();
            Run(Menu);
            string start = "NewMainPanel/Main_10";
            // Two passes on the same save: the first expects 4 stars to fall to 3, the second
            // expects them to rise back to 4.
            foreach (var (above, stars) in new[] { (true, 3), (false, 4) })
            {
                Run("click " + start + "\nwait 7.5");
                MatchData match = Singleton<MatchSystem>.GetInstance().GetSaveMatchData();
                // The target is the top_score of the dan data whose id matches the match's
                // m_formID.
                int target = ReadXml.Instance.m_danData.Find(d => d.id == match.m_formID).top_score;
                // Trace with a target of 1000: first pass, opponent 2000 against the player's
                // 1001, so 2000 is shown and a star is lost; second pass, opponent 500 against
                // 999, so 999 is shown and the star comes back.
                match.m_otherScore = above ? target * 2 : target / 2;
                Global.Instance.getEndlessOverScore = above ? target + 1 : target - 1;
                Tools.LoadScene("TGameMenu");
                int winner = above ? match.m_otherScore : target - 1;
                Assert.Contains("Main_Title_01 GTextField \"" + winner + "\"", Run("wait 3\nscreen"));
                Run("click NewResultPanel\nwait 3");
                Assert.Equal(stars, Singleton<DanSystem>.GetInstance().GetStarNum());
                // After the first pass the rank panel is open, so the second race starts from its
                // button.
                start = "NewRankPanel/phb_main_1/phb_button_01";
            }
        }

        [Fact]
        public void TheDanRewardIsGivenOnceUntilTheNextSettlement()
        {
            if (InFreshGame()) return;
            ReturningPlayer(new DanData { m_stars = 5, m_passStars = 5, clearDan = int.MaxValue });
            Boot();
            Run(Menu);
            int gold = Singleton<ItemSystem>.GetInstance().GoldCount;
            // n98 opens the rank panel and n32 claims the reward: FishPropPanel shows X2000 and
            // gold rises by exactly 2000.
            string reward = Run("click NewMainPanel/n98\nwait 2\nclick NewRankPanel/phb_main_1/n32\nwait 2\nscreen");
            Assert.Contains("panel FishPropPanel", reward);
            Assert.Contains("\"X2000\"", reward);
            Assert.Equal(gold + 2000, Singleton<ItemSystem>.GetInstance().GoldCount);

            // After the panel is closed, a second claim adds no gold and CanGetProp turns false.
            Run("click FishPropPanel/fish_tanchu_1/button_04\nwait 2\nclick NewRankPanel/phb_main_1/n32\nwait 2");
            Assert.Equal(gold + 2000, Singleton<ItemSystem>.GetInstance().GoldCount);
            Assert.False(Singleton<DanSystem>.GetInstance().CanGetProp());
            // phb_button_05 opens RankRolePanel.
            Assert.Contains("panel RankRolePanel", Run("click NewRankPanel/phb_main_1/phb_button_05\nwait 2\nscreen"));
        }

        [Fact]
        public void TheLeaderboardListsUploadedScoresInOrderWithThePlayersPlace()
        {
            if (InFreshGame()) return;
            ReturningPlayer(Stars(20), topTimes: 380);
            Boot();
            // Fixing the random seed keeps the search waits the same, so the scripted touches meet
            // the same moments of the run.
            Random.InitState(1);
            // The three uploads bracket the player's score: it must sort below 40000 and above
            // 20000.
            RankServer.Leaderboard.Upload("a", "甲", 50000, "701001,801001,90");
            RankServer.Leaderboard.Upload("b", "乙", 20000, "701001,801001,80");
            RankServer.Leaderboard.Upload("c", "丙", 40000, "701001,801001,70");
            Run(Menu);
            // the race run: into the ice block at 60 m, the video revive refused, back from the results, where the
            // top score of the top dan is uploaded
            Run("click NewMainPanel/Main_10\nwait 18\ntouch UI Root/Panel_Revive/UIValue/ButtoAdRevive\nwait 1\n"
                + "touch UI Root/Panel_TextTiShi/UIValue/Buttongoon\nwait 10\ntouch UI Root/Panel_Over/UIValue/aftertask/ButtoBack\nwait 3");
            int score = Singleton<PlayerInfoSystem>.GetInstance().TopScore;
            Assert.Equal(score.ToString(), Text("NewResultPanel/Main_Title_01"));
            // The result panel is dismissed, the rank panel closed and the leaderboard opened; the
            // run added one star, 20 to 21.
            Run("click NewResultPanel\nwait 5\nclick NewRankPanel/phb_main_1/phb_button_04\nwait 2\nclick NewMainPanel/Main_20\nwait 2");
            Assert.Equal(21, Singleton<DanSystem>.GetInstance().GetStarNum());

            var list = (GList)Player.Game.FindObject("RankPanel/Rank_1/Rank_07");
            var rows = new List<(string, int)>();
            for (int i = 0; i < list.numChildren; i++)
            {
                var row = (GComponent)list.GetChildAt(i);
                // Each row shows its 1-based place in Rank_parts_02, the name in 03 and the score
                // in 04.
                Assert.Equal((i + 1).ToString(), row.GetChild("Rank_parts_02").text);
                rows.Add((row.GetChild("Rank_parts_03").text, int.Parse(row.GetChild("Rank_parts_04").text)));
            }
            string name = Singleton<PlayerInfoSystem>.GetInstance().PlayerName;
            Assert.Equal(new[] { ("甲", 50000), ("丙", 40000), (name, score) }, rows.GetRange(0, 3));
            // 乙 only has to be present, not at a given place; the loop below checks that scores
            // never rise down the list.
            Assert.Contains(("乙", 20000), rows);
            for (int i = 1; i < rows.Count; i++) Assert.True(rows[i - 1].Item2 >= rows[i].Item2);
            // Rank_10 to Rank_12 show the player's own place, name and score.
            Assert.Equal(("3", name, score.ToString()), (Text("RankPanel/Rank_1/Rank_10"), Text("RankPanel/Rank_1/Rank_11"), Text("RankPanel/Rank_1/Rank_12")));
        }

        [Fact]
        public void BelowTheTopDanTheScoreIsNotUploaded()
        {
            if (InFreshGame()) return;
            ReturningPlayer(Stars(17));
            Boot();
            RankServer.Leaderboard.Upload("a", "甲", 50000, "701001,801001,90");
            Run(Menu);
            // 60000 is set after the menu opens and is above 甲's 50000, yet 甲 must stay first, so
            // nothing was uploaded from 17 stars.
            Singleton<PlayerInfoSystem>.GetInstance().TopScore = 60000;
            Run("click NewMainPanel/Main_20\nwait 2");
            Assert.Equal("甲", ((GComponent)Player.Game.FindObject("RankPanel/Rank_1/Rank_07/0")).GetChild("Rank_parts_03").text);
            Assert.Equal(1, ((GComponent)Player.Game.FindObject("RankPanel/Rank_1")).GetController("c1").selectedIndex);
        }
    }
}
