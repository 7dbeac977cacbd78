/*
 * End-to-end tests of what follows a won or lost level. Each test builds a Player, feeds it
 * scripted commands (waits, clicks, hits on named objects, the escape key), and checks the text
 * that Play returns together with state read from static instances and Datastore.GameDb. The
 * helpers build the route in order: ToMap reaches the level map, Enter goes into a level and lands
 * in its first cup, and Climb shoots through the remaining cups into the top cup. Later assertions
 * in a test depend on the state left by its earlier Play calls, so the order of the calls matters.
 */
using System.IO;
using System.Linq;
using TechMgr;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests {

    public class AfterLevelTests {

        /// <summary>
        /// Startup wait, the tap-to-start click and a settle wait; every test in this class plays
        /// these first, so the level buttons exist before Enter clicks one.
        /// </summary>
        static readonly string[] ToMap = { "wait 3", "click TapToStart", "wait 2" };

        /// <summary>From the map into a level, landing in its first cup.</summary>
        static string[] Enter(int level) {
            // The level number is padded to two digits, so Enter(3) clicks Level03 and Enter(10)
            // clicks Level10.
            return new[] { $"click Level{level:00}", "wait 3", "hit FirstCupButtom", "wait 1" };
        }

        /// <summary>Shoots into the next `cups` cups, then into the top cup.</summary>
        static string[] Climb(int cups) {
            // Each cup takes a shot, a half-second flight, a hit on CupButtom k and a wait.
            // Climb(2) gives two such four-command groups (cups 0 and 1) plus three commands
            // ending on TopCupButtom, 11 commands in all, and Take(8) keeps only the two landings.
            var commands = Enumerable.Range(0, cups).SelectMany(k => new[] { "click ShootButton", "wait 0.5", $"hit CupButtom {k}", "wait 1" });
            return commands.Concat(new[] { "click ShootButton", "wait 0.5", "hit TopCupButtom" }).ToArray();
        }

        static string Shown(GameObject go) {
            // Reads the Text component on the object, so an object without one fails with a null
            // reference rather than a clear assertion.
            return go.GetComponent<Text>().text;
        }

        [Fact]
        public void TheFirstWinOpensTheBartendersIntroAndTheBackKeyReturnsToTheMap() {
            Player player = new Player();
            // Climb(0) shoots straight from the first cup into the top cup, so level 1 is won with
            // a single shot.
            player.Play(ToMap.Concat(Enter(1)).Concat(Climb(0)).ToArray());
            // Played as a separate call so the returned text covers only what happens after the
            // win.
            string intro = player.Play("wait 4");
            Assert.Contains("SceneStatus: JohnOrFB", intro);
            Assert.Contains("bartender pop-up", intro);
            Assert.Equal(Tuner.JohnOrFBText[0], Shown(NoBlurCanvus.instance.JohnText));

            // The escape key closes the intro and goes back to the map, with no pop-up left open
            // there.
            string map = player.Play("key escape", "wait 2");
            Assert.Contains("SceneStatus: Map", map);
            Assert.DoesNotContain("bartender pop-up", map);
            // Level02 can be entered after the first win.
            Assert.Contains("SceneStatus: Game", player.Play("click Level02", "wait 1"));
        }

        [Fact]
        public void TheFirstBossCupOpensTheFirstCocktailPopUpWhoseCloseGoesOnToThePostcard() {
            Player player = Player.With(db => db.UnlockedLevel = 2);
            // With UnlockedLevel at 2, level 3 can be entered; it is won through four cups before
            // the top cup.
            player.Play(ToMap.Concat(Enter(3)).Concat(Climb(4)).ToArray());
            string popUp = player.Play("wait 3");
            Assert.Contains("SceneStatus: JohnOrFB", popUp);
            Assert.Equal(Tuner.JohnOrFBText[1], Shown(NoBlurCanvus.instance.JohnText));
            // LiqueurOpen[0] is 1 while the pop-up is up, the red dot then shows 1, and it becomes
            // 2 only after the collection is opened with the first image shown.
            Assert.Equal(1, Datastore.GameDb.LiqueurOpen[0]);

            // Clicking the board closes the pop-up and leads on to the postcard share screen.
            string card = player.Play("click JohnBoard", "wait 5");
            Assert.Contains("SceneStatus: Share", card);
            Assert.Contains("postcard", card);

            Assert.Contains("text LiqueurRedDot0Text: 1\n", player.Play("click ShareClose", "wait 3"));
            player.Play("click CollectionButton", "wait 2");
            Assert.True(LiqueurCollection.instance.LiqueurImage[0].activeSelf);
            Assert.Equal(2, Datastore.GameDb.LiqueurOpen[0]);
        }

        [Fact]
        public void APassedMapShowsThePostcardToShareAndSkippingItOpensTheNextMap() {
            // The save starts with level 9 unlocked and the first liqueur already at 2, so winning
            // level 10 after six cups leads straight to the postcard.
            Player player = Player.With(db => { db.UnlockedLevel = 9; db.LiqueurOpen[0] = 2; });
            player.Play(ToMap.Concat(Enter(10)).Concat(Climb(6)).ToArray());
            string card = player.Play("wait 5");
            Assert.Contains("SceneStatus: Share", card);
            Assert.Contains("postcard", card);
            // The argument order means the shown text must be found within Tuner.ShareText, not
            // the reverse.
            Assert.Contains(Shown(NoBlurCanvus.instance.ShareText), Tuner.ShareText);
            Assert.Equal(7, Object.FindObjectsOfType<EffecttRing>().Length);

            player.Play("click ShareButton");
            string png = player.DataPath + "/Screenshot.png";
            Assert.True(File.Exists(png));
            Assert.Equal(1, Datastore.GameDb.sharePostCard[1]);
            // The share message with the screenshot path must have been printed exactly once.
            Assert.Equal(1, Player.Printed("share: \"Share it with your friends :)\" https://app.example/share " + png));

            string map = player.Play("click ShareClose", "wait 3");
            Assert.Contains("SceneStatus: Map", map);
            Assert.DoesNotContain("postcard", map);
            // Skipping the postcard moves targetMapID to 2, and Level11 can then be entered.
            Assert.Equal(2, Datastore.GameDb.targetMapID);
            Assert.Empty(Object.FindObjectsOfType<EffecttRing>());
            Assert.Contains("SceneStatus: Game", player.Play("click Level11", "wait 1"));
        }

        [Fact]
        public void ManyLossesOrSixStraightWinsOpenAPostPromptWhoseButtonOpensThePostAndWhoseCloseReturnsToTheMap() {
            // A win after a loss on its level starts the streak again: 3 wins, a loss, 3 wins show no prompt.
            Player streak = Player.With(db => db.UnlockedLevel = 5);
            streak.Play(ToMap);
            // One full win on level 4: enter, three cups, the top cup, then a wait for the result.
            string[] win = Enter(4).Concat(Climb(3)).Append("wait 4").ToArray();
            for (int i = 0; i < 3; i++) Assert.DoesNotContain("page pop-up", streak.Play(win));
            // One loss on level 4 (a shot that hits the floor), after which the ball is placed
            // back in the first cup without leaving the level.
            streak.Play(Enter(4).Concat(new[] { "click ShootButton", "wait 0.5", "hit Floor", "wait 2", "hit FirstCupButtom", "wait 1" }).ToArray());
            // The first win after the loss needs only Climb, since the ball is already in level 4;
            // wins 1 to 5 show no prompt.
            for (int wins = 1; wins < 6; wins++)
                Assert.DoesNotContain("page pop-up", streak.Play(wins == 1 ? Climb(3).Append("wait 4").ToArray() : win));
            // The sixth straight win after the loss is the one that opens the prompt.
            Assert.Contains("page pop-up", streak.Play(win));

            // Second scenario: level 4 is entered, lost repeatedly and then won.
            Player player = Player.With(db => db.UnlockedLevel = 3);
            player.Play(ToMap.Concat(Enter(4)).ToArray());
            // The loop runs from 0 to FBPostAddUpLoseNum inclusive, so it plays FBPostAddUpLoseNum
            // + 1 losses, each followed by a landing back in the first cup.
            for (int i = 0; i <= Remote.Config.FBPostAddUpLoseNum; i++)
                player.Play("click ShootButton", "wait 0.5", "hit Floor", "wait 2", "hit FirstCupButtom", "wait 1");
            player.Play(Climb(3));
            string prompt = player.Play("wait 3");
            Assert.Contains("SceneStatus: JohnOrFB", prompt);
            Assert.Contains("page pop-up", prompt);
            Assert.Equal(Remote.Config.FBTitleText_001, Shown(NoBlurCanvus.instance.FBTitleText));
            Assert.Equal(Remote.Config.FBPostText_001, Shown(NoBlurCanvus.instance.FBText));

            player.Play("click FBButton");
            // The post button opens the configured URL exactly once and counts one click in
            // clickFB.
            Assert.Equal(1, Player.Printed("open url: " + Remote.Config.FBPostURL_001));
            Assert.Equal(1, Datastore.GameDb.clickFB);

            string map = player.Play("click FBClose", "wait 2");
            Assert.Contains("SceneStatus: Map", map);
            Assert.DoesNotContain("page pop-up", map);
            // Closing the prompt resets the running attempt count to 0.
            Assert.Equal(0, GameScene.addUpAttempNumber);
        }

        [Fact]
        public void AFloorHitPastHalfTheLevelOffersOneReviveThatTheBackKeyDeclinesOrThatResumesInTheSameCup() {
            Player player = Player.With(db => db.UnlockedLevel = 5);
            // Level 6 is entered and the first two cups are landed; the top cup is not reached.
            player.Play(ToMap.Concat(Enter(6)).Concat(Climb(2).Take(8)).ToArray());
            // A floor hit at this point opens the revive offer instead of ending the level
            // directly.
            string offer = player.Play("click ShootButton", "wait 0.5", "hit Floor", "wait 2");
            Assert.Contains("SceneStatus: Revive", offer);
            Assert.Contains("revive offer", offer);

            // Declining with escape counts a retry: the try text shows 1, and levelList[5], the
            // entry this test reads for level 6, has retryFirstPass 1.
            string declined = player.Play("key escape", "wait 3");
            Assert.DoesNotContain("revive offer", declined);
            Assert.DoesNotContain("option board", declined);
            Assert.Contains("text TopTryText: Try : 1\n", declined);
            Assert.Equal(1, Datastore.GameDb.levelList[5].retryFirstPass);

            // The ball restarts from the first cup and lands the same two cups again to reach the
            // same point.
            player.Play(new[] { "hit FirstCupButtom", "wait 1" }.Concat(Climb(2).Take(8)).ToArray());
            // The current cup is kept so the test can check that reviving resumes in that same
            // cup.
            GameObject cup = GlassBall.instance.TheCup;
            Assert.Contains("revive offer", player.Play("click ShootButton", "wait 0.5", "hit Floor", "wait 2"));
            // Accepting the revive plays a rewarded video once, counts it in reviveCount and
            // leaves the game running with the ball in the kept cup.
            Assert.Contains("SceneStatus: Game", player.Play("click ReviveButton", "wait 3"));
            Assert.Equal(1, Player.Printed("ad: rewarded video"));
            Assert.Equal(1, Datastore.GameDb.reviveCount);
            Assert.Same(cup, GlassBall.instance.TheCup);
            Assert.True(GlassBall.instance.inCup);
            Assert.False(GameScene.GameOver);

            // A second floor hit in the same level offers no revive, so only one is given; the try
            // count goes to 2.
            string rebuilt = player.Play("click ShootButton", "wait 0.5", "hit Floor", "wait 2");
            Assert.DoesNotContain("revive offer", rebuilt);
            Assert.Contains("text TopTryText: Try : 2\n", rebuilt);
            Assert.Equal(2, Datastore.GameDb.levelList[5].retryFirstPass);
        }
    }
}
