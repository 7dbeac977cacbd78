/*
 * Drives the map screen through host commands: tap to start, the back button and back key out to
 * the title and quit, changing maps by arrows and swipes, locked maps, the option board both on
 * the map and inside a level, and the cocktail collection. Each test starts from a new Player,
 * seeded through Player.With where needed. Results are read from the printed screen, from GameDb
 * counters and from Headless.Engine.Records.
 */
using System.Linq;
using TechMgr;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests {

    public class MapTests {

        static readonly string[] ToMap = { "wait 3", "click TapToStart", "wait 2" };

        /// <summary>
        /// Looks up a level button by map group and its position within that group, as Tuner's
        /// thisButtonGroup and thisButtonNumber number them.
        /// </summary>
        static Button LevelButton(int map, int number) {
            return GameScene.instance.maps[map].GetComponent<MapGroup>().Buttons[number].GetComponent<Button>();
        }

        [Fact]
        public void TapToStartOpensTheMapOfThePlayersLevel() {
            // With UnlockedLevel 4, the map opened is group 1. Index 4 is button 1 there, since
            // index 3 is button 0, so that button is enabled and button 2 (index 5) is not.
            Player player = Player.With(db => db.UnlockedLevel = 4);
            string screen = player.Play(ToMap);
            Assert.Contains("SceneStatus: Map", screen);
            Assert.Contains("panels: map\n", screen);
            Assert.Equal(1, Datastore.GameDb.targetMapID);
            Assert.Equal(1, Datastore.GameDb.clickTapToStart);
            Assert.True(LevelButton(1, 1).interactable);
            Assert.False(LevelButton(1, 2).interactable);
            // Records holds whole lines, so this asks for an exact "ad: banner" entry.
            Assert.Contains("ad: banner", Headless.Engine.Records);
        }

        [Fact]
        public void TheBackKeyAndTheBackButtonReturnToTheTitleAndQuit() {
            Player player = new Player();
            player.Play(ToMap);
            // The back button brings the title back over the map, and tapping start reopens the
            // map.
            Assert.Contains("panels: map, title", player.Play("click BackButton", "wait 2"));
            Assert.Contains("SceneStatus: Map", player.Play("click TapToStart", "wait 2"));
            // The first escape on the map goes to Home; a second escape quits.
            Assert.Contains("SceneStatus: Home", player.Play("key escape", "wait 2"));
            player.Play("key escape");
            Assert.Contains("quit", Headless.Engine.Records);
        }

        [Fact]
        public void ArrowsAndSwipesChangeTheMapWithinItsEnds() {
            // UnlockedLevel 5 opens map 1.
            Player player = Player.With(db => db.UnlockedLevel = 5);
            player.Play(ToMap);
            Assert.Equal(1, Datastore.GameDb.targetMapID);
            // The first right swipe goes from map 1 to map 0. The second, at the first map, stays
            // at 0.
            player.Play("swipe right", "wait 2", "swipe right", "wait 2");
            Assert.Equal(0, Datastore.GameDb.targetMapID);
            // Two quick arrow clicks move one map only, ending at 1. Half a second in, the screen
            // shows Desert Dawn.
            string screen = player.Play("click MapRight", "click MapRight", "wait 0.5");
            Assert.Contains("Desert Dawn", screen);
            player.Play("wait 2");
            Assert.Equal(1, Datastore.GameDb.targetMapID);
            // The counters expect both swipes, including the one at the first map, and no arrow
            // clicks.
            Assert.Equal(0, Datastore.GameDb.clickChangeMap);
            Assert.Equal(2, Datastore.GameDb.swapChangeMap);
        }

        [Fact]
        public void LockedMapsShowTheLockAndTheBackKeyReturns() {
            Player player = new Player();
            player.Play(ToMap);
            // On a fresh save, the map to the right of map 0 is locked and shows its name. Going
            // further right shows the next locked name.
            string locked = player.Play("click MapRight", "wait 2");
            Assert.Contains("SceneStatus: LockedMap", locked);
            Assert.Contains("locked map", locked);
            Assert.Contains("text BlockText: Desert Dawn\n", locked);
            Assert.Contains("text BlockText: Lovely Bistro\n", player.Play("click MapRight", "wait 2"));
            string back = player.Play("key escape", "wait 2");
            Assert.Contains("SceneStatus: Map", back);
            Assert.DoesNotContain("locked map", back);
            // Leaving a locked map with escape returns to map 0, because locked maps never became
            // the target.
            Assert.Equal(0, Datastore.GameDb.targetMapID);
        }

        [Fact]
        public void TheOptionBoardSetsSoundAndMusicAndOpensLinks() {
            Player player = new Player();
            player.Play(ToMap);
            Assert.Contains("option board", player.Play("click OptionButton", "wait 1"));
            // Mute and UnMute set effects volume to 0 and 1, while the music buttons set 0 and
            // 0.4.
            Assert.Contains("effects volume 0", player.Play("click Mute", "wait 0.5"));
            Assert.Contains("effects volume 1", player.Play("click UnMute", "wait 0.5"));
            Assert.Contains("(volume 0)", player.Play("click MusicMute", "wait 0.5"));
            Assert.Contains("(volume 0.4)", player.Play("click MusicUnMute", "wait 0.5"));
            Assert.Contains("SceneStatus: Credits", player.Play("click Credits", "wait 1"));
            Assert.Contains("SceneStatus: OptionBoard", player.Play("click CreditsClose", "wait 1"));
            player.Play("click OptionFB", "click OptionRateUs");
            Assert.Contains("open url: https://www.facebook.com/SampleGamePage/", Headless.Engine.Records);
            Assert.Contains("rate us: store rating prompt", Headless.Engine.Records);
            // Each option button opened once adds one to its own counter.
            Assert.Equal((1, 1, 1), (Datastore.GameDb.clickOption, Datastore.GameDb.clickFB, Datastore.GameDb.clickRateUs));
            string closed = player.Play("click OptionClose", "wait 1");
            Assert.DoesNotContain("option board", closed);
            Assert.Contains("SceneStatus: Map", closed);
            Assert.Contains("SceneStatus: Home", player.Play("key escape", "wait 2"));

            // In a level, closing gives Game in play, just after an edge cup falls and during a revive offer.
            string[] board = { "click GameOptionButton", "wait 1", "click OptionClose", "wait 1" };
            string[] shoot = { "click ShootButton", "wait 0.5" };
            // UnlockedLevel 19 opens Level20, which is boss index 19.
            player = Player.With(db => db.UnlockedLevel = 19);
            player.Play(ToMap.Concat(new[] { "click Level20", "wait 3", "hit FirstCupButtom", "wait 1" }).ToArray());
            Assert.Contains("SceneStatus: Game", player.Play(board));
            // Closing the board inside a level keeps inMap false.
            Assert.False(GameScene.inMap);
            player.Play(shoot.Concat(new[] { "hit CupButtom 0", "wait 2.5" }).ToArray());
            Assert.Contains("SceneStatus: Game", player.Play(board));
            // Escape after the edge cup fall opens the board again.
            Assert.Contains("SceneStatus: OptionBoard", player.Play("key escape", "wait 1"));
            // The ball is seated in the first cup again before the four shots into cups 0 to 3.
            player.Play("click OptionClose", "wait 1", "hit FirstCupButtom", "wait 1");
            for (int k = 0; k < 4; k++) player.Play(shoot.Concat(new[] { $"hit CupButtom {k}", "wait 1" }).ToArray());
            // After those landings, hitting the floor brings a revive offer and not a plain loss.
            Assert.Contains("revive offer", player.Play(shoot.Concat(new[] { "hit Floor", "wait 2" }).ToArray()));
            Assert.Contains("SceneStatus: Game", player.Play(board));
        }

        [Fact]
        public void TheCollectionRevealsWonCocktails() {
            // Two LiqueurOpen entries equal 1 (indexes 1 and 2), so the red dot reads "2".
            Player player = Player.With(db => db.LiqueurOpen = new[] { 2, 1, 1, 0, 0, 0, 0, 0, 0 });
            player.Play(ToMap);
            Assert.Equal("2", GameScene.instance.LiqueurRedDotText[0].GetComponent<Text>().text);
            string screen = player.Play("click CollectionButton", "wait 3");
            Assert.Contains("SceneStatus: Collection", screen);
            Assert.Contains("collection", screen);
            // Opening the collection turns each 1 into 2 and leaves 2 and 0 as they are.
            Assert.Equal(new[] { 2, 2, 2, 0, 0, 0, 0, 0, 0 }, Datastore.GameDb.LiqueurOpen);
            Assert.Equal(1, Datastore.GameDb.intoCollectionTime);
            Assert.Contains(Headless.Engine.Records, r => r.StartsWith("upload: analytics"));
            // Button 1 (now 2) can be clicked; button 3 (0) cannot.
            Assert.True(LiqueurCollection.instance.LiqueurButton[1].GetComponent<Button>().interactable);
            Assert.False(LiqueurCollection.instance.LiqueurButton[3].GetComponent<Button>().interactable);
            Assert.Contains("SceneStatus: Map", player.Play("click CollectionClose", "wait 2"));
        }
    }
}
