/*
 * Drives the game through host commands by way of Player and checks what a level does: entering it
 * from its map button, the boss banner, shots that land from cup to cup, and what winning, losing
 * and repeated losses record and show. It also checks the menu and back key, the cheat buttons,
 * and that built floors match the Tuner's level data. Each test starts a new Player. Player.With
 * first seeds saved progress, so that a given level button can be clicked, and ToMap brings the
 * screen from the start to the map.
 */
using System.Linq;
using TechMgr;
using Xunit;

namespace Game.Tests {

    public class LevelTests {

        /// <summary>
        /// Waits through the start, taps, then waits for the map, so the level buttons can be
        /// clicked.
        /// </summary>
        static readonly string[] ToMap = { "wait 3", "click TapToStart", "wait 2" };
        /// <summary>
        /// One shot, then half a second of flight before the following hit command lands the ball.
        /// </summary>
        static readonly string[] Shoot = { "click ShootButton", "wait 0.5" };

        [Fact]
        public void EnterALevelFromItsMapButton() {
            Player player = new Player();
            player.Play(ToMap);
            // On a fresh save, clicking Level02 leaves the scene on Map, so that level cannot be
            // entered yet.
            Assert.Contains("SceneStatus: Map", player.Play("click Level02", "wait 1"));

            // Half a second after the click, only the level banner is up; the game scene comes a
            // second later.
            string banner = player.Play("click Level01", "wait 0.5");
            Assert.Contains("text LevelBlockText: LEVEL 1\n", banner);
            Assert.Contains("text LevelBlockText2: 1 of 90\n", banner);
            string screen = player.Play("wait 1");
            Assert.Contains("SceneStatus: Game", screen);
            Assert.Contains("text TopLevelText: Level : 1\n", screen);
            Assert.Contains("text TopTryText: Try : 0\n", screen);
            Assert.Contains("music: LevelBGM", screen);
            // Level 1 is built with two cups.
            Assert.Equal(2, BuildFloors.instance.cupList.Count);
        }

        [Fact]
        public void ABossLevelShowsItsBanner() {
            // Unlocking level index 2 makes Level03 clickable; index 2 is the first entry of
            // BossPlace {2, 9, 19, …}, so the banner reads BOSS #01.
            Player player = Player.With(db => db.UnlockedLevel = 2);
            string banner = player.Play(ToMap.Concat(new[] { "click Level03", "wait 0.5" }).ToArray());
            Assert.Contains("text LevelBlockText: BOSS\n", banner);
            Assert.Contains("text LevelBlockText2: #01\n", banner);
            Assert.Contains("music: BossBGM", player.Play("wait 3"));
        }

        [Fact]
        public void ShootingLandsTheBallInTheNextCupAndTheWorldClimbs() {
            Player player = Player.With(db => db.UnlockedLevel = 3);
            // Level04 is level index 3. Hitting FirstCupButtom seats the ball in the first cup
            // before any shot.
            player.Play(ToMap.Concat(new[] { "click Level04", "wait 3", "hit FirstCupButtom", "wait 1" }).ToArray());
            // World height and cup count are read before the shot, so the asserts below measure
            // the change it causes.
            float world = GlassBall.instance.World.transform.position.y;
            int floorsLeft = GlassBall.nowCupNumber;

            // Two clicks in quick succession still give one Punch sound, so a second click during
            // a shot fires nothing more.
            player.Play("click ShootButton", "click ShootButton", "wait 0.5", "hit CupButtom 0", "wait 1");
            Assert.Equal(1, Player.Printed("sound: Punch"));
            // Each landing lowers nowCupNumber by one, and the world drops by 5.4 to two decimal
            // places.
            Assert.Equal(floorsLeft - 1, GlassBall.nowCupNumber);
            Assert.Equal(world - 5.4f, GlassBall.instance.World.transform.position.y, 2);
            Assert.Equal(5, BuildFloors.nowFloorCount);

            // The next landing shows LUCKY within 0.2 seconds.
            string lucky = player.Play("click ShootButton", "wait 0.5", "hit CupButtom 0", "wait 0.2");
            Assert.Contains("LUCKY", lucky);

            // Level 7's cups sit at -90, 90 and -90: from the second, the next cup lies to the left.
            player = Player.With(db => db.UnlockedLevel = 6);
            player.Play(ToMap.Concat(new[] { "click Level07", "wait 3", "hit FirstCupButtom", "wait 1" }).ToArray());
            // Two shots, the first landing in cup 0 and the second in cup 1.
            player.Play(Shoot.Concat(new[] { "hit CupButtom 0", "wait 1" }).Concat(Shoot).Concat(new[] { "hit CupButtom 1", "wait 1" }).ToArray());
            // The tuple compares both cup types at once, as (now, next).
            Assert.Equal((4, 2), (GlassBall.nowCupType, GlassBall.nextCupType));
        }

        [Fact]
        public void WinningALevelRecordsItAndGoesOnToTheNext() {
            // UnlockedLevel 1 lets Level02, which is level index 1, be played. Three shots land in
            // cup 0, cup 1 and then the top cup, which wins.
            Player player = Player.With(db => db.UnlockedLevel = 1);
            player.Play(ToMap.Concat(new[] { "click Level02", "wait 3", "hit FirstCupButtom", "wait 1" }).ToArray());
            player.Play(Shoot.Concat(new[] { "hit CupButtom 0", "wait 1" }).ToArray());
            player.Play(Shoot.Concat(new[] { "hit CupButtom 1", "wait 1" }).ToArray());
            string screen = player.Play(Shoot.Concat(new[] { "hit TopCupButtom", "wait 3.5" }).ToArray());

            GameDb db = Datastore.GameDb;
            // levelList is zero-based, so entry 1 holds Level02's counts.
            Assert.Equal(1, db.levelList[1].passedCount);
            Assert.Equal(1, db.levelList[1].retryFirstPass);
            Assert.Equal("WIN", db.retrySessionList.Last().reachCupTop);
            // The win moves UnlockedLevel and GameLevel from 1 to 2.
            Assert.Equal(2, db.UnlockedLevel);
            Assert.Equal(2, db.GameLevel);
            // After the win, the scene stays Game and the next level, index 2, opens with its BOSS
            // banner and does not return to the map.
            Assert.Contains("SceneStatus: Game", screen);
            Assert.Contains("text LevelBlockText: BOSS\n", screen);
        }

        [Fact]
        public void WinningAReplayedLevelGoesBackToTheMap() {
            // Level01 lies below the unlocked level 2, so winning it returns to the map and leaves
            // UnlockedLevel at 2.
            Player player = Player.With(db => db.UnlockedLevel = 2);
            player.Play(ToMap.Concat(new[] { "click Level01", "wait 3", "hit FirstCupButtom", "wait 1" }).ToArray());
            // Level01 has two cups, so one shot from the first cup to the top cup wins.
            string screen = player.Play(Shoot.Concat(new[] { "hit TopCupButtom", "wait 4" }).ToArray());
            Assert.Contains("SceneStatus: Map", screen);
            Assert.Equal(2, Datastore.GameDb.UnlockedLevel);
        }

        [Fact]
        public void ALossIsRecordedAndTheLevelRebuilt() {
            Player player = new Player();
            player.Play(ToMap.Concat(new[] { "click Level01", "wait 3", "hit FirstCupButtom", "wait 1" }).ToArray());
            // Hitting the floor loses the level.
            string screen = player.Play(Shoot.Concat(new[] { "hit Floor", "wait 3" }).ToArray());

            GameDb db = Datastore.GameDb;
            // A loss adds to retryFirstPass while passedCount stays 0.
            Assert.Equal(1, db.levelList[0].retryFirstPass);
            Assert.Equal(0, db.levelList[0].passedCount);
            Assert.True(db.retrySessionList.Last().isFail);
            Assert.Contains("text TopTryText: Try : 1\n", screen);
            // The lost level is rebuilt with its two cups, and Try goes from 0 to 1.
            Assert.Equal(2, BuildFloors.instance.cupList.Count);
            // The records are joined into one string so that Contains does a substring search; the
            // analytics line may carry more text after its prefix.
            Assert.Contains("upload: analytics", string.Join("\n", Headless.Engine.Records));
        }

        [Fact]
        public void EnoughLossesShowAnInterstitial() {
            Player player = new Player();
            player.Play(ToMap.Concat(new[] { "click Level01", "wait 3" }).ToArray());
            // Each round begins with hit FirstCupButtom because the level is rebuilt after every
            // loss.
            string[] loss = new[] { "hit FirstCupButtom", "wait 1" }.Concat(Shoot).Concat(new[] { "hit Floor", "wait 3" }).ToArray();
            for (int i = 0; i < 3; i++) player.Play(loss);
            // Three losses show no interstitial; six losses show exactly one.
            Assert.Equal(0, Player.Printed("ad: interstitial"));
            for (int i = 0; i < 3; i++) player.Play(loss);
            Assert.Equal(1, Player.Printed("ad: interstitial"));
        }

        [Fact]
        public void TheMenuButtonLeavesTheLevelAndTheBackKeyOpensTheOptions() {
            Player player = new Player();
            player.Play(ToMap.Concat(new[] { "click Level01", "wait 3", "hit FirstCupButtom", "wait 1" }).ToArray());
            // The escape key in a level opens the option board.
            Assert.Contains("SceneStatus: OptionBoard", player.Play("key escape", "wait 2"));
            player.Play("click OptionClose", "wait 2");
            Assert.Contains("SceneStatus: Map", player.Play("click MenuButton", "wait 3"));
        }

        [Fact]
        public void TheCheatButtonsWinAndLose() {
            // UnlockedLevel 5 makes Level04 (index 3) reachable. FastLose counts as one try.
            Player player = Player.With(db => db.UnlockedLevel = 5);
            player.Play(ToMap.Concat(new[] { "click Level04", "wait 3" }).ToArray());
            Assert.Contains("text TopTryText: Try : 1\n", player.Play("click FastLose", "wait 3"));
            player.Play("click FastWin", "wait 3");
            // FastWin on index 3 sets GameLevel to 4, just as winning index 1 set it to 2 above.
            Assert.Equal(4, Datastore.GameDb.GameLevel);
        }

        [Fact]
        public void FloorsAreBuiltAsTheLevelDataSays() {
            // 2, 9 and 19 are the first three BossPlace entries.
            foreach (int level in new[] { 2, 9, 19 }) {
                // The button label is the index plus one, two digits wide: 2 gives Level03 and 19
                // gives Level20. Unlocking exactly that index makes the button clickable.
                Player.With(db => db.UnlockedLevel = level).Play(ToMap.Concat(new[] { $"click Level{level + 1:00}", "wait 3" }).ToArray());
                var floors = Tuner.instance.LevelList[level].FloorList;
                var cups = BuildFloors.instance.cupList;
                // Each of these levels builds four cups, matched in order against FloorList.
                Assert.Equal(4, cups.Count);
                for (int i = 0; i < cups.Count; i++) {
                    PlayerCup cup = cups[i].GetComponent<PlayerCup>();
                    Assert.Equal(floors[i].FloorType, cups[i].GetComponentInParent<FloorData>().cupType);
                    Assert.Equal(floors[i].darkStartplace, cup.levelDarkStartHere);
                    Assert.Equal(floors[i].ifEdge, cup.fallable);
                    // fallType is only compared for edge floors; for the others, fallable being
                    // false is enough.
                    if (floors[i].ifEdge) Assert.Equal(floors[i].fallType, cup.LeftRightFallable);
                }
                // Indexes of floors marked windy. There must be one wind zone per windy floor, and
                // every zone must blow left.
                var windy = Enumerable.Range(0, cups.Count).Where(i => floors[i].ifWind).ToList();
                Assert.Equal(windy.Count, BuildFloors.instance.windZoneList.Count);
                Assert.All(BuildFloors.instance.windZoneList, zone => Assert.True(zone.GetComponent<WindZoneScript>().toLeft));
            }
        }
    }
}
