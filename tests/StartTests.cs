/*
 * Checks a fresh start and restarts. The Tuner builds 90 campaign levels and 18 endless segments
 * and records the boss indexes, and maps each level index to a map group and button. The first
 * screen shows the title over the first map. Progress saved before Quit is read again by a new
 * Player on the same data folder.
 */
using TechMgr;
using Xunit;

namespace Game.Tests {

    public class StartTests {

        [Fact]
        public void TunerBuildsTheCampaignAndTheEndlessSegments() {
            new Player();
            Assert.Equal(90, Tuner.instance.LevelList.Count);
            Assert.Equal(18, Tuner.instance.EndlessList.Count);
            Assert.Equal(new[] { 2, 9, 19, 29, 39, 49, 59, 74, 89 }, Datastore.GameDb.BossPlace);
            // Index 2 is button 2 of group 0 and index 3 is button 0 of group 1, so group 0 holds
            // three levels. Index 89 is button 14 of group 8.
            Assert.Equal((0, 2), (Tuner.instance.thisButtonGroup(2), Tuner.instance.thisButtonNumber(2)));
            Assert.Equal((1, 0), (Tuner.instance.thisButtonGroup(3), Tuner.instance.thisButtonNumber(3)));
            Assert.Equal((8, 14), (Tuner.instance.thisButtonGroup(89), Tuner.instance.thisButtonNumber(89)));
        }

        [Fact]
        public void TheStartShowsTheTitleOverTheFirstMap() {
            string screen = new Player().Play("wait 3");
            Assert.Contains("SceneStatus: Home", screen);
            Assert.Contains("panels: map, title", screen);
            Assert.Contains("TAP TO START", screen);
            // Labels 01 to 03 show and 04 does not, matching the three buttons of group 0.
            Assert.Contains(": 01\n", screen);
            Assert.Contains(": 03\n", screen);
            Assert.DoesNotContain(": 04\n", screen);
            Assert.Contains("music: MapBGM", screen);
        }

        [Fact]
        public void ProgressSavedByOneStartIsReadByTheNext() {
            Player first = new Player();
            first.Play("wait 3", "click TapToStart", "wait 2");
            Assert.Equal(1, Datastore.GameDb.clickTapToStart);
            first.Quit();

            // The second start uses the first one's folder, which was quit first.
            new Player(first.DataPath).Play("wait 1");
            Assert.Equal(1, Datastore.GameDb.clickTapToStart);
            Assert.False(Datastore.GameDb.preGame);
            Assert.Equal(90, Datastore.GameDb.levelList.Count);
        }
    }
}
