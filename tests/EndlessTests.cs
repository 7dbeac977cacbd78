/*
 * Tests of the endless mode started from the home screen. Each test drives a Player with scripted
 * commands and checks the returned text together with static state on GlassBallInfinity,
 * BuildInfinity, Tuner and Datastore.GameDb. ToHome goes from the start screen to the home panel,
 * ToEndless adds the home tap-to-start and the landing in the first cup, Land(n) shoots into cup
 * n, and Climb plays ToEndless and then lands in cups 0 to floors - 1 in turn.
 */
using System.Linq;
using TechMgr;
using UnityEngine;
using Xunit;

namespace Game.Tests {

    public class EndlessTests {

        static readonly string[] ToHome = { "wait 3", "click TapToStart", "wait 2", "click GoHomeButton", "wait 2" };
        static readonly string[] ToEndless = ToHome.Concat(new[] { "click HomeTapToStart", "wait 3", "hit FirstCupButtom", "wait 1" }).ToArray();

        static string[] Land(int cup) {
            // Shoots, waits for the flight and lands in the cup with the given index, then waits
            // half a second for the next cup to be ready.
            return new[] { "click ShootButton", "wait 0.5", "hit CupButtom " + cup, "wait 0.5" };
        }

        static Player Climb(Player player, int floors) {
            player.Play(ToEndless);
            // Climb(player, 30) lands in cups 0 to 29, one Play call each.
            for (int i = 0; i < floors; i++) player.Play(Land(i));
            return player;
        }

        [Fact]
        public void TheHomeScreenStartsAnEndlessRun() {
            Player player = Player.With(db => db.endlessHighestScore = 7);
            string home = player.Play(ToHome);
            Assert.Contains("panels: home", home);
            Assert.Contains("text TapText: TAP TO START", home);
            string run = player.Play("click HomeTapToStart", "wait 3");
            Assert.Contains("SceneStatus: Game (endless)", run);
            Assert.Contains("text TopLevelText: SCORE: 0\n", run);
            Assert.Contains("text TopTryText: BEST: 7\n", run);
            // A new run builds four cups at its start.
            Assert.Equal(4, BuildInfinity.instance.cupList.Count);
        }

        [Fact]
        public void LandingRaisesTheScoreSpeedsUpTheCupsAndBuildsBosses() {
            Player player = Climb(new Player(), 30);
            // The score is at least, not exactly, the number of landings.
            Assert.True(GlassBallInfinity.gamePoint >= 30);
            Assert.Contains("text TopLevelText: SCORE: " + GlassBallInfinity.gamePoint + "\n", player.Play("wait 0.1"));
            // After 30 landings the cup timing has dropped below 2 seconds, and at least one boss
            // has been built.
            Assert.True(Tuner.PlayerCupTime < 2f);
            Assert.True(Datastore.GameDb.createBossCount.Sum() > 0);
        }

        [Fact]
        public void ASpringFliesTheBallUpSeveralFloors() {
            Player player = Player.With(db => db.endlessHighestScore = 40);
            player.Play(ToEndless);
            int landed = 0;
            while (GameObject.FindGameObjectsWithTag("Spring").Length == 0 && landed < 30) player.Play(Land(landed++));
            int cups = BuildInfinity.instance.cupList.Count;
            player.Play("click ShootButton", "wait 0.3", "enter Spring", "wait 3");
            Assert.Equal(1, GlassBallInfinity.instance.balloonCount);
            // Entering the spring counts one balloon and builds at least Tuner.flyFloor more cups.
            Assert.True(BuildInfinity.instance.cupList.Count >= cups + Tuner.flyFloor);
        }

        [Fact]
        public void PassingTheBestShowsNewBest() {
            // The best score is 1, so the second landing, worth a score of 2, passes it.
            Player player = Climb(Player.With(db => db.endlessHighestScore = 1), 2);
            Assert.Contains("text NewHighText: New Best\n", player.Play("wait 0.5"));
        }

        [Fact]
        public void AFallWithNoExtraLifeEndsTheRunAndRecordsIt() {
            Player player = Climb(new Player(), 3);
            // A floor hit after three landings, with no extra life, records exactly one session
            // with score 3 marked as a new best and raises the stored best to 3.
            string over = player.Play("hit Floor", "wait 3");
            var session = Datastore.GameDb.endlessRetrySessionList.Single();
            Assert.Equal((3, true), (session.score, session.newHigh));
            Assert.Equal(3, Datastore.GameDb.endlessHighestScore);
            Assert.Contains("text GameOverTitle: GAME OVER\n", over);
            Assert.Contains("text HighPoint: BEST: 3\n", over);
            // The result button returns to the home panel.
            Assert.Contains("panels: home", player.Play("click ResultButton", "wait 2"));
        }

        [Fact]
        public void AnExtraLifeRevivesTheBallInstead() {
            Player player = Climb(new Player(), 2);
            // Sets one extra life directly after two landings.
            GlassBallInfinity.extraLife = 1;
            player.Play("hit Floor", "wait 3");
            Assert.Equal(0, GlassBallInfinity.extraLife);
            Assert.Empty(Datastore.GameDb.endlessRetrySessionList);
            player.Play(Land(2));
            // The floor hit uses up the extra life and records no session; the run keeps its score
            // of 2, so one more landing gives 3.
            Assert.Equal(3, GlassBallInfinity.gamePoint);
        }

        [Fact]
        public void TheHomeButtonRecordsTheRunAndTheNextRunStartsFresh() {
            Player player = Climb(new Player(), 1);
            // Leaving through the menu button records the run of one landing as a session, so the
            // next run starts at 0 with a best of 1.
            Assert.Contains("panels: home", player.Play("click MenuButton", "wait 2"));
            Assert.Single(Datastore.GameDb.endlessRetrySessionList);
            string next = player.Play("click HomeTapToStart", "wait 3");
            Assert.Contains("text TopLevelText: SCORE: 0\n", next);
            Assert.Contains("text TopTryText: BEST: 1\n", next);
        }
    }
}
