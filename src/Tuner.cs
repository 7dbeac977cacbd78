/*
 * Fills, in Awake, the hand-built stage tables: LevelList gets 90 levelData entries and
 * EndlessList gets 18. Each entry holds floorData records set by FloorType plus optional
 * placement, wind, edge-fall, dark and special fields. The component also stores itself in
 * instance. Every floor line writes to the entry at Count - 1, so a floor always belongs to the
 * most recently added entry, and the order of the Add calls fixes both level indices and floor
 * order. Each LevelList level opens with a FloorType 0 floor and closes with a FloorType 1 floor,
 * both with ifRandom false and place 0. EndlessList entries have neither of these floors, and each
 * has its floor order reversed once it is built.
 */
using UnityEngine;

public partial class Tuner : MonoBehaviour
{
    /// <summary>
    /// Unity calls Awake once when the component initialises and before any Start, so both lists
    /// are complete before Start-time code reads them. Nothing here clears LevelList or
    /// EndlessList. The indices 0 to 89 and 0 to 17 used below hold only if both lists are empty
    /// when Awake begins.
    /// </summary>
    private void Awake()
    {
        // Assigned before the lists are filled. If more than one Tuner wakes, instance ends up
        // referring to whichever woke last.
        instance = this;
        //0
        LevelList.Add(new levelData());
        // Index 0 holds only the two bracket floors. Every LevelList entry opens with this
        // FloorType 0 floor at ifRandom false and place 0, so FloorList[0] always has this shape.
        // Levels 33 and 66 add hazard fields to it but never change its place. The levelData uses
        // the parameterless initializer, so its fields keep their declared defaults.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        // FloorType 1 with ifRandom false and place 0 closes all 90 levels, so FloorList[Count -
        // 1] has this shape everywhere. Middle floors therefore sit between index 1 and Count - 2.
        // Here Count is 2, so this level has no middle floors.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //1
        LevelList.Add(new levelData());
        // Index 1 has four floors: the bracket plus two FloorType 2 floors. The middle pair sets
        // only FloorType, so ifRandom, place and every other field keep floorData's defaults, and
        // only the bracket floors pin place to 0.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //2
        LevelList.Add(new levelData() { isBoss = true, cocktailType = 0, ifDark = true });
        // Index 2 sets isBoss, cocktailType 0 and ifDark. It is the first of nine isBoss levels
        // (2, 9, 19, 29, 39, 49, 59, 74, 89), and their cocktailType runs 0 to 8 in that order. It
        // has six floors: the bracket plus four FloorType 2 floors.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        // In LevelList, every level with ifDark marks exactly one floor with darkStartplace, and
        // no other level sets that field. Here the marked floor is index 1, right after the start
        // floor.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, darkStartplace = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //3
        LevelList.Add(new levelData() { specialName = "Jumpy Glass" });
        // Index 3 is the first level with specialName, and FloorType 6 appears here for the first
        // time. Each named level fills its middle with one FloorType, and that level is where the
        // type first appears: 3 with 6, 5 with 4, 11 with 7, 17 with 3, 20 with 8, and 25 with 5.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        // Levels 3, 11, 17, 20 and 25 pin their first middle floor to ifRandom false and place 0.
        // In level 5 every middle floor sets only FloorType.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //4
        LevelList.Add(new levelData() { ifDark = true });
        // Index 4 is dark. Its two FloorType 6 middle floors are fixed at place -60 and 60 with
        // ifRandom false, so neither position comes from floorData defaults.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        // The floor at -60 also carries darkStartplace, so it is this dark level's single marked
        // floor, index 1.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, darkStartplace = true, ifRandom = false, place = -60 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifRandom = false, place = 60 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //5
        LevelList.Add(new levelData() { specialName = "Rushing Glass" });
        // Index 5 is named, and its three FloorType 4 middle floors set only FloorType. FloorType
        // 4 appears here for the first time. No floor in this level pins place except the bracket.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //6
        LevelList.Add(new levelData());
        // Index 6 fixes every floor's place. The middle runs FloorType 4 at -90 then 90, then
        // FloorType 2 at -90 then 90, so each type appears once on each side of 0. There are six
        // floors counting the bracket.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = -90 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = 90 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandom = false, place = -90 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandom = false, place = 90 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //7
        LevelList.Add(new levelData());
        // Index 7 alternates FloorType 6 at place 90 with FloorType 4 at -90, twice: 6@90, 4@-90,
        // 6@90, 4@-90. All six floors set ifRandom false, so every position in this level is
        // written explicitly.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifRandom = false, place = 90 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = -90 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifRandom = false, place = 90 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = -90 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //8
        LevelList.Add(new levelData() { ifDark = true });
        // Index 8 is dark, with four middle floors alternating FloorType 2 and 6. The first
        // FloorType 2 floor, index 1, holds darkStartplace. No middle floor sets place or
        // ifRandom.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, darkStartplace = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //9
        LevelList.Add(new levelData() { isBoss = true, cocktailType = 1 });
        // Index 9 is the second isBoss level, cocktailType 1, with eight floors. Its middle is two
        // plain FloorType 2 floors, two FloorType 2 floors with wind, then two FloorType 6 floors.
        // Wind is switched on per floor here, because the level itself does not set ifWind.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        // Both windy floors carry the same three settings: ifWind true, ifRandomWind false and
        // windToLeft true. Levels 53 and 63 also pair ifRandomWind false with an explicit
        // windToLeft.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifWind = true, ifRandomWind = false, windToLeft = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifWind = true, ifRandomWind = false, windToLeft = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //10
        LevelList.Add(new levelData());
        // Index 10 fixes six FloorType 2 floors at -25, -75, -25, 25, 75, 25. Every step between
        // neighbours is 50 units: -25 to -75 is -50, -75 to -25 is +50, then +50, +50 and -50.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandom = false, place = -25 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandom = false, place = -75 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandom = false, place = -25 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandom = false, place = 25 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandom = false, place = 75 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandom = false, place = 25 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //11
        LevelList.Add(new levelData() { specialName = "Leaning Glass" });
        // Index 11 is named, and FloorType 7 appears here for the first time. It has three middle
        // floors of that type: the first is pinned to place 0 and the other two set only
        // FloorType.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //12
        LevelList.Add(new levelData() { ifDark = true });
        // Index 12 is dark, with two FloorType 7 floors followed by two FloorType 6 floors.
        // darkStartplace sits on the first FloorType 7 floor, index 1.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, darkStartplace = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //13
        LevelList.Add(new levelData());
        // Index 13 spreads four types over five middle floors: FloorType 4 and 2 with default
        // placement, a FloorType 7 pair fixed at -60 and 60, then FloorType 6. The level has seven
        // floors and sets no level-wide flags.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifRandom = false, place = -60 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifRandom = false, place = 60 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //14
        LevelList.Add(new levelData() { ifDark = true });
        // Index 14 is dark: two FloorType 6 floors, the first with darkStartplace, then three
        // FloorType 4 floors, seven floors in all.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, darkStartplace = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //15
        LevelList.Add(new levelData());
        // Index 15 turns wind on per floor for the first two FloorType 2 floors and for both
        // FloorType 4 floors, each with ifRandomWind false. None of the four sets windToLeft, so
        // that field keeps floorData's default on all of them. The two middle FloorType 2 floors
        // set no wind fields.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifWind = true, ifRandomWind = false });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifWind = true, ifRandomWind = false });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifWind = true, ifRandomWind = false });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifWind = true, ifRandomWind = false });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //16
        LevelList.Add(new levelData() { ifDark = true });
        // Index 16 is dark, with four FloorType 6 floors. The first two set only ifWind, leaving
        // ifRandomWind and windToLeft at their defaults. darkStartplace sits on the third, index
        // 3, just after the windy pair.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifWind = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifWind = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, darkStartplace = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //17
        LevelList.Add(new levelData() { specialName = "Narrow Glass" });
        // Index 17 is named, and FloorType 3 appears here for the first time. It has three middle
        // floors of that type, with the first one pinned to place 0.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //18
        LevelList.Add(new levelData());
        // Index 18 alternates FloorType 2 and 3 with every place fixed. FloorType 2 swings to 90,
        // -90 and 90, and each FloorType 3 floor between them sits at 0, giving eight floors.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandom = false, place = 90 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandom = false, place = -90 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandom = false, place = 90 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //19
        LevelList.Add(new levelData() { isBoss = true, cocktailType = 2 });
        // Index 19 is the third isBoss level, cocktailType 2, and the first to set ifEdge on
        // individual floors. Its edge floors use ifRandomFall false with fallType 1, then 2, and
        // after two FloorType 7 floors, fallType 0 twice. Across the whole method fallType takes
        // only the values 0, 1, 2 and 3.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifEdge = true, ifRandomFall = false, fallType = 1 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifEdge = true, ifRandomFall = false, fallType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifEdge = true, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifEdge = true, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //20
        LevelList.Add(new levelData() { specialName = "Curtain" });
        // Index 20 is named, and FloorType 8 appears here for the first time in three middle
        // floors. None of them sets nextFloor or the special fields; those first appear at levels
        // 26 and 42.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //21
        LevelList.Add(new levelData());
        // Index 21 sets ifEdge on all six middle floors with a fixed fallType: FloorType 2 with
        // fallType 0, 1, 2, then FloorType 6 with 0, 1, 2. In both groups the fallType 1 floor is
        // at place 60 and the fallType 2 floor at -60, while the fallType 0 floor leaves place at
        // its default.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifEdge = true, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandom = false, place = 60, ifEdge = true, ifRandomFall = false, fallType = 1 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandom = false, place = -60, ifEdge = true, ifRandomFall = false, fallType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifEdge = true, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifRandom = false, place = 60, ifEdge = true, ifRandomFall = false, fallType = 1 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifRandom = false, place = -60, ifEdge = true, ifRandomFall = false, fallType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //22
        LevelList.Add(new levelData());
        // Index 22 lists FloorType 4, 7 and 2 in pairs, six middle floors in all, with no
        // placement or hazard fields. Only the bracket floors fix place.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //23
        LevelList.Add(new levelData() { ifDark = true });
        // Index 23 is dark, with six FloorType 7 floors zigzagging -45, 45, -45, 45, -45, 45.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifRandom = false, place = -45 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifRandom = false, place = 45 });
        // This third middle floor, back at -45, carries darkStartplace, so the marked floor is
        // index 3.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifRandom = false, place = -45, darkStartplace = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifRandom = false, place = 45 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifRandom = false, place = -45 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifRandom = false, place = 45 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //24
        LevelList.Add(new levelData());
        // Index 24 sets ifEdge on all six FloorType 4 middle floors but sets no fall fields, so
        // ifRandomFall and fallType keep floorData's defaults on each.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifEdge = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifEdge = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifEdge = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifEdge = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifEdge = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifEdge = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //25
        LevelList.Add(new levelData() { specialName = "Sliding Glass" });
        // Index 25 is named, and FloorType 5 appears here for the first time in three middle
        // floors, with the first pinned to place 0. It is the last LevelList entry with
        // specialName.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //26
        LevelList.Add(new levelData());
        // Index 26 is the first level with nextFloor, set to 1 on its FloorType 8 floor. Across
        // the method, nextFloor and the special fields appear only on FloorType 8 floors, and
        // nextFloor is always 1. The two FloorType 2 floors before the end floor set ifEdge with
        // default fall fields.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8, nextFloor = 1 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifEdge = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifEdge = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //27
        LevelList.Add(new levelData() { ifDark = true });
        // Index 27 is dark and stacks six FloorType 4 floors: two with only ifWind, two with only
        // ifEdge, then one with darkStartplace and one plain floor. Both hazard pairs come before
        // the marked floor, which is index 5.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifWind = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifWind = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifEdge = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifEdge = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, darkStartplace = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //28
        LevelList.Add(new levelData() { ifDark = true });
        // Index 28 is dark, with pairs of FloorType 7, 8 and 2. darkStartplace is on the first
        // FloorType 7 floor. Its FloorType 8 floors set no nextFloor or special fields.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, darkStartplace = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //29
        LevelList.Add(new levelData() { isBoss = true, cocktailType = 3, windZoneZigzag = true });
        // Index 29 is the fourth isBoss level, cocktailType 3, and the first with windZoneZigzag.
        // That flag is set on levels 29, 58, 59, 74, 80, 87 and 89. Neither this level nor any of
        // its floors sets ifWind.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        // The two FloorType 2 edge floors here both use ifRandomFall false with fallType 0.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifEdge = true, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifEdge = true, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        // The last four middle floors fix both place and fall: FloorType 3 at 0 and FloorType 4 at
        // 60 and -60 use fallType 3, then FloorType 4 back at 0 uses fallType 0. fallType 3
        // appears here for the first time.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandom = false, place = 0, ifEdge = true, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = 60, ifEdge = true, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = -60, ifEdge = true, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = 0, ifEdge = true, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //30
        LevelList.Add(new levelData() { ifEdge = true });
        // Index 30 is the first level to set ifEdge on the levelData instead of on floors. Levels
        // 32, 34, 37, 39, 62, 66, 68, 72 and 78 do the same. Its eight middle floors, four
        // FloorType 6 then four FloorType 4, all set ifRandomFall false and fallType 0 without
        // their own ifEdge.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //31
        LevelList.Add(new levelData());
        // Index 31 runs three FloorType 4, two FloorType 7 and three FloorType 2 floors with only
        // FloorType set, ten floors in all. It follows level 22's 4, 7, 2 order with one more
        // FloorType 4 and one more FloorType 2 floor.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //32
        LevelList.Add(new levelData() { ifEdge = true });
        // Index 32 alternates FloorType 2 fixed at 0 with FloorType 3 fixed at 90, -90, 90, -90.
        // Only the FloorType 3 floors set fall fields (ifRandomFall false, fallType 0), and ifEdge
        // is set once, on the level.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandom = false, place = 90, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandom = false, place = -90, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandom = false, place = 90, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandom = false, place = -90, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //33
        LevelList.Add(new levelData());
        // Index 33 is the only level whose start floor sets ifEdge. The first FloorType 5 floor
        // also fixes fallType 0 with ifRandomFall false, and the second sets only ifEdge. The
        // remaining eight floors set no hazard fields: two FloorType 8, then FloorType 2 and 4
        // alternating three times.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifEdge = true, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifEdge = true, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifEdge = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //34
        LevelList.Add(new levelData() { ifEdge = true });
        // Index 34 alternates eight FloorType 4 floors between place 60 with fallType 2 and -60
        // with fallType 1, four pairs in all, under a level-wide ifEdge. Every middle floor sets
        // ifRandomFall false.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = 60, ifRandomFall = false, fallType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = -60, ifRandomFall = false, fallType = 1 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = 60, ifRandomFall = false, fallType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = -60, ifRandomFall = false, fallType = 1 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = 60, ifRandomFall = false, fallType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = -60, ifRandomFall = false, fallType = 1 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = 60, ifRandomFall = false, fallType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = -60, ifRandomFall = false, fallType = 1 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //35
        LevelList.Add(new levelData());
        // Index 35 has ten middle floors that set only FloorType: four FloorType 4, one 3, three
        // 6, one 4 and one 3. Placement and hazard fields keep their defaults throughout.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //36
        LevelList.Add(new levelData());
        // Index 36 repeats a three-floor group three times: two FloorType 6 floors, then a
        // FloorType 3 floor with ifEdge, ifRandomFall false and fallType 0. Only every third
        // middle floor carries edge settings, and the level has eleven floors.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifEdge = true, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifEdge = true, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifEdge = true, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //37
        LevelList.Add(new levelData() { ifEdge = true });
        // Index 37 fixes 17 FloorType 2 floors from place -80 to 80 in steps of 10. The k-th
        // middle floor, counting from 1, sits at -90 + 10k: k = 1 gives -80, k = 9 gives 0, and k
        // = 17 gives 80. ifEdge is set on the level, but no floor sets fall fields.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandom = false, place = -80 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandom = false, place = -70 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandom = false, place = -60 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandom = false, place = -50 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandom = false, place = -40 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandom = false, place = -30 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandom = false, place = -20 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandom = false, place = -10 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandom = false, place = 10 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandom = false, place = 20 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandom = false, place = 30 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandom = false, place = 40 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandom = false, place = 50 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandom = false, place = 60 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandom = false, place = 70 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandom = false, place = 80 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //38
        LevelList.Add(new levelData());
        // Index 38 opens with two FloorType 7 and two FloorType 8 floors with no hazards. Six edge
        // floors follow (FloorType 6, 6, 5, 6, 6, 5), each with ifEdge, ifRandomFall false and
        // fallType 0.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifEdge = true, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifEdge = true, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifEdge = true, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifEdge = true, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifEdge = true, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifEdge = true, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //39
        LevelList.Add(new levelData() { ifEdge = true, isBoss = true, cocktailType = 4 });
        // Index 39 is the fifth isBoss level, cocktailType 4, with a level-wide ifEdge and 21
        // floors. Every middle floor sets ifRandomFall false together with a fallType.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        // Three FloorType 3 floors at place 0 and three FloorType 4 floors at default place all
        // use fallType 3. After them, FloorType 4 pinned at 0 and FloorType 5 alternate twice with
        // fallType 0.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandom = false, place = 0, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandom = false, place = 0, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandom = false, place = 0, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = 0, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = 0, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifRandomFall = false, fallType = 0 });
        // FloorType 7 runs at -50, 50, -50 with fallType 3, 3, 0. FloorType 4 then runs at -80,
        // 80, -80 with fallType 1, 2, 0. Three FloorType 2 floors with fallType 3 come last before
        // the end floor.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifRandom = false, place = -50, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifRandom = false, place = 50, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifRandom = false, place = -50, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = -80, ifRandomFall = false, fallType = 1 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = 80, ifRandomFall = false, fallType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = -80, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //40
        LevelList.Add(new levelData() { ifDark = true });
        // Index 40 is dark, with eight FloorType 7 floors. The only other field set is
        // darkStartplace on the fifth of them, index 5 counting the start floor.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, darkStartplace = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //41
        LevelList.Add(new levelData());
        // Index 41 mixes six floor types over 13 middle floors that set only FloorType: 7, 2, 3,
        // 3, 6, 7, 4, 4, 6, 5, 3, 3, 7.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //42
        LevelList.Add(new levelData() { ifDark = true });
        // Index 42 is dark and chains nine FloorType 8 floors, each with ifRandom false, nextFloor
        // 1 and specialIfRandom false.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        // Each floor's specialPlace equals the next floor's place. 0 points to 30, 30 to -70, -70
        // to -40, -40 to 90, 90 to -80, -80 to 0, 0 to 80, 80 to -50, and -50 to 0, which is the
        // end floor's place. Changing one place needs the previous floor's specialPlace changed
        // too, or the chain stops matching.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8, ifRandom = false, place = 0, nextFloor = 1, specialIfRandom = false, specialPlace = 30 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8, ifRandom = false, place = 30, nextFloor = 1, specialIfRandom = false, specialPlace = -70 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8, ifRandom = false, place = -70, nextFloor = 1, specialIfRandom = false, specialPlace = -40 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8, ifRandom = false, place = -40, nextFloor = 1, specialIfRandom = false, specialPlace = 90 });
        // darkStartplace is on the fifth chained floor, index 5, at place 90 with specialPlace
        // -80.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8, ifRandom = false, place = 90, nextFloor = 1, specialIfRandom = false, specialPlace = -80, darkStartplace = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8, ifRandom = false, place = -80, nextFloor = 1, specialIfRandom = false, specialPlace = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8, ifRandom = false, place = 0, nextFloor = 1, specialIfRandom = false, specialPlace = 80 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8, ifRandom = false, place = 80, nextFloor = 1, specialIfRandom = false, specialPlace = -50 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8, ifRandom = false, place = -50, nextFloor = 1, specialIfRandom = false, specialPlace = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //43
        LevelList.Add(new levelData() { ifDark = true });
        // Index 43 is dark. FloorType 6 and 3 alternate twice, with darkStartplace on the second
        // FloorType 3 floor, index 4. Two FloorType 5 and four FloorType 4 floors follow.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, darkStartplace = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //44
        LevelList.Add(new levelData());
        // Index 44 puts FloorType 7 on every odd index from 1 to 9, with FloorType 2, 4, 8 and 3
        // between them. A FloorType 5 floor ends the middle before the end floor.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //45
        LevelList.Add(new levelData() { ifDark = true });
        // Index 45 is dark: three FloorType 6 floors with darkStartplace on the third (index 3),
        // then FloorType 8 and 5 alternating twice, then three more FloorType 6 floors.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, darkStartplace = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //46
        LevelList.Add(new levelData());
        // Index 46 fixes 13 FloorType 7 floors on a repeating six-place cycle: -100, -20, 60, 100,
        // 20, -60. The steps are +80, +80, +40, -80, -80, -40, so each cycle returns to -100. The
        // cycle runs twice, and a final floor at -100 closes it.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifRandom = false, place = -100 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifRandom = false, place = -20 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifRandom = false, place = 60 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifRandom = false, place = 100 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifRandom = false, place = 20 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifRandom = false, place = -60 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifRandom = false, place = -100 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifRandom = false, place = -20 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifRandom = false, place = 60 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifRandom = false, place = 100 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifRandom = false, place = 20 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifRandom = false, place = -60 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifRandom = false, place = -100 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //47
        LevelList.Add(new levelData() { ifDark = true });
        // Index 47 is dark: two FloorType 6 floors with darkStartplace on the first, then 3, 6, 6,
        // 3, then FloorType 7 and 3 alternating twice.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, darkStartplace = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //48
        LevelList.Add(new levelData() { ifDark = true });
        // Index 48 is dark, with ten FloorType 5 floors. Only the sixth, index 6, sets
        // darkStartplace.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, darkStartplace = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //49
        LevelList.Add(new levelData() { isBoss = true, cocktailType = 5, ifDark = true });
        // Index 49 is the sixth isBoss level, cocktailType 5, and is also dark, with 21 floors.
        // darkStartplace is on the first FloorType 6 floor, right after the start floor.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, darkStartplace = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        // Each FloorType 8 floor here sets specialIfRandom false and a specialPlace, and the
        // FloorType 3 floor right after it is fixed at the same place: 50 then 50, and -70 then
        // -70. Levels 82 and 89 use the same pairing.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8, specialIfRandom = false, specialPlace = 50 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandom = false, place = 50 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8, specialIfRandom = false, specialPlace = -70 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandom = false, place = -70 });
        // The rest of the middle sets only FloorType: 7 and 5 alternating twice, four FloorType 6,
        // then 2, 4, 3, 4, 3.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //50
        LevelList.Add(new levelData());
        // Index 50 has eight FloorType 3 middle floors that set only FloorType.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //51
        LevelList.Add(new levelData());
        // Index 51: two FloorType 6 floors, then a FloorType 7 and two FloorType 6 floors with
        // ifWind alone, then 7, 6, 6 without wind. ifRandomWind and windToLeft stay at their
        // defaults on the windy floors.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifWind = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifWind = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifWind = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //52
        LevelList.Add(new levelData());
        // Index 52 alternates FloorType 8 and 5 three times, and only the third pair sets ifWind.
        // Four FloorType 7 floors then finish the middle.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8, ifWind = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifWind = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //53
        LevelList.Add(new levelData() { ifWind = true });
        // Index 53 sets ifWind on the level and fixes ten FloorType 7 floors alternating between
        // place 100 and -100. None of these floors sets ifWind itself.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        // Each floor pins its wind with ifRandomWind false: windToLeft is false on every floor at
        // 100 and true on every floor at -100.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifRandom = false, place = 100, ifRandomWind = false, windToLeft = false });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifRandom = false, place = -100, ifRandomWind = false, windToLeft = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifRandom = false, place = 100, ifRandomWind = false, windToLeft = false });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifRandom = false, place = -100, ifRandomWind = false, windToLeft = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifRandom = false, place = 100, ifRandomWind = false, windToLeft = false });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifRandom = false, place = -100, ifRandomWind = false, windToLeft = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifRandom = false, place = 100, ifRandomWind = false, windToLeft = false });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifRandom = false, place = -100, ifRandomWind = false, windToLeft = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifRandom = false, place = 100, ifRandomWind = false, windToLeft = false });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifRandom = false, place = -100, ifRandomWind = false, windToLeft = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //54
        LevelList.Add(new levelData());
        // Index 54 has 14 middle floors: three FloorType 8, two 5, a windy 7 and 3, plain 6, 3, 6,
        // then four windy floors 7, 3, 6, 3. Wind is set only per floor.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifWind = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifWind = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifWind = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifWind = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifWind = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifWind = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //55
        LevelList.Add(new levelData());
        // Index 55 alternates FloorType 3 with each other type in turn: 3, 6, 3, 5, 3, 7, 3, 8, 3,
        // 4, 3. FloorType 3 therefore fills every odd index from 1 to 11.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //56
        LevelList.Add(new levelData() { ifWind = true });
        // Index 56 sets ifWind only on the level, with no per-floor wind fields, over eight middle
        // floors: 6, three 8, 5, 6, 6, 5.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //57
        LevelList.Add(new levelData());
        // Index 57 fixes nine FloorType 6 floors alternating between -50 and 50, starting and
        // ending at -50. Odd indices sit at -50 and even indices at 50.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifRandom = false, place = -50 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifRandom = false, place = 50 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifRandom = false, place = -50 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifRandom = false, place = 50 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifRandom = false, place = -50 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifRandom = false, place = 50 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifRandom = false, place = -50 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifRandom = false, place = 50 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifRandom = false, place = -50 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //58
        LevelList.Add(new levelData() { ifWind = true, windZoneZigzag = true });
        // Index 58 sets ifWind and windZoneZigzag on the level over four FloorType 7, two
        // FloorType 2 and three FloorType 4 floors, none with its own wind fields.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //59
        LevelList.Add(new levelData() { ifWind = true, windZoneZigzag = true, isBoss = true, cocktailType = 6 });
        // Index 59 is the seventh isBoss level, cocktailType 6, with level ifWind and
        // windZoneZigzag, and 20 floors.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        // A FloorType 3 floor pinned at 0 comes first, then five FloorType 7 floors alternating
        // 100 and -100, starting and ending at 100.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifRandom = false, place = 100 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifRandom = false, place = -100 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifRandom = false, place = 100 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifRandom = false, place = -100 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifRandom = false, place = 100 });
        // Four FloorType 8 floors set nextFloor 1 but no special fields. FloorType 5 and four
        // FloorType 6 floors follow before the end floor.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8, nextFloor = 1 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8, nextFloor = 1 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8, nextFloor = 1 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8, nextFloor = 1 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //60
        LevelList.Add(new levelData());
        // Index 60 has 16 middle floors that set only FloorType: 2, 2, 6, 3, five 7, 2, 2, 4, 3,
        // 3, 6, 6.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //61
        LevelList.Add(new levelData());
        // Index 61 has 18 plain middle floors mixing FloorType 2, 3, 4, 6 and 7. FloorType 5 and 8
        // do not appear.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //62
        LevelList.Add(new levelData() { ifEdge = true });
        // Index 62 has a level-wide ifEdge. The two opening FloorType 8 floors use fallType 3.
        // Three FloorType 3 floors and one FloorType 2 floor set no fall fields. The last seven
        // middle floors (6, 2, 5, 2, 6, 7, 7) use fallType 0, and every floor that sets a fallType
        // also sets ifRandomFall false.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //63
        LevelList.Add(new levelData() { ifDark = true });
        // Index 63 is dark, with 15 FloorType 2 floors in three groups of five. The first group
        // fixes wind with ifRandomWind false and windToLeft false, the second sets ifEdge alone,
        // and the third is plain.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifWind = true, ifRandomWind = false, windToLeft = false });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifWind = true, ifRandomWind = false, windToLeft = false });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifWind = true, ifRandomWind = false, windToLeft = false });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifWind = true, ifRandomWind = false, windToLeft = false });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifWind = true, ifRandomWind = false, windToLeft = false });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifEdge = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifEdge = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifEdge = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifEdge = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifEdge = true });
        // The first plain floor is the marked one, index 11.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, darkStartplace = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //64
        LevelList.Add(new levelData());
        // Index 64 repeats a nine-floor run twice: 4, 2, 6, 6, 3, 3, 3, 6, 6. All 18 middle floors
        // set only FloorType.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //65
        LevelList.Add(new levelData() { ifWind = true });
        // Index 65 sets ifWind on the level over four FloorType 8, two 7, four 5, then 2, 2, 4, 2,
        // 2, 4, with no per-floor fields.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //66
        LevelList.Add(new levelData() { ifEdge = true });
        // Index 66 fixes 15 FloorType 3 floors at place 0 under a level ifEdge. The start floor
        // itself sets ifRandomFall false and fallType 3. The first five middle floors use fallType
        // 0 and the last ten use fallType 3.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandom = false, place = 0, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandom = false, place = 0, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandom = false, place = 0, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandom = false, place = 0, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandom = false, place = 0, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandom = false, place = 0, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandom = false, place = 0, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandom = false, place = 0, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandom = false, place = 0, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandom = false, place = 0, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandom = false, place = 0, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandom = false, place = 0, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandom = false, place = 0, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandom = false, place = 0, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandom = false, place = 0, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //67
        LevelList.Add(new levelData() { ifDark = true });
        // Index 67 is dark, with 15 FloorType 8 floors, each with nextFloor 1 and no special
        // fields. darkStartplace is on the first of them.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8, darkStartplace = true, nextFloor = 1 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8, nextFloor = 1 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8, nextFloor = 1 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8, nextFloor = 1 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8, nextFloor = 1 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8, nextFloor = 1 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8, nextFloor = 1 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8, nextFloor = 1 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8, nextFloor = 1 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8, nextFloor = 1 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8, nextFloor = 1 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8, nextFloor = 1 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8, nextFloor = 1 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8, nextFloor = 1 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8, nextFloor = 1 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //68
        LevelList.Add(new levelData() { ifEdge = true });
        // Index 68 uses a level ifEdge: four FloorType 3 floors, then 6, 2, 6, 2 with no fall
        // fields, then 7, 5, 7 with fallType 0, then a FloorType 5 and four FloorType 4 floors
        // with fallType 3. Every fallType here comes with ifRandomFall false.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //69
        LevelList.Add(new levelData());
        // Index 69 has 19 plain middle floors. FloorType 7 appears most often, seven times, mixed
        // with four FloorType 2 floors and two each of 3, 4, 5 and 6.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //70
        LevelList.Add(new levelData());
        // Index 70 has 19 plain middle floors covering FloorType 2 through 8. FloorType 4 is the
        // most frequent at six floors, including four in a row before the end floor.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //71
        LevelList.Add(new levelData() { ifDark = true });
        // Index 71 is dark, with 17 middle floors, and darkStartplace on the first, a FloorType 2
        // floor. The second half is FloorType 6 and 7 in pairs: 6, 6, 7, 7, 6, 6, 7, 7.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, darkStartplace = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //72
        LevelList.Add(new levelData() { ifEdge = true });
        // Index 72 has a level ifEdge, but no floor sets fall fields. Its middle runs 2, 2, four
        // 4, then 8, 7, 8, 7, four 3 and two 5.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //73
        LevelList.Add(new levelData());
        // Index 73 has 22 plain middle floors and no level flags. Four FloorType 5 floors in a row
        // and a final FloorType 7 come just before the end floor.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //74
        LevelList.Add(new levelData() { isBoss = true, cocktailType = 7, windZoneZigzag = true });
        // Index 74 is the eighth isBoss level, cocktailType 7, with windZoneZigzag but no level
        // ifWind. At 31 floors it is the longest level in LevelList.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        // Four FloorType 4 edge floors open the level with fallType 3, 3, 3, then 0. Three windy
        // FloorType 3 floors follow.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifEdge = true, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifEdge = true, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifEdge = true, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifEdge = true, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifWind = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifWind = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifWind = true });
        // Eight plain floors alternate FloorType 6 with 2, 3, 5 and 8. Five FloorType 6 floors
        // with ifWind come after them.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifWind = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifWind = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifWind = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifWind = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifWind = true });
        // The last nine middle floors all set ifEdge. FloorType 7 and 3 alternate with fallType 0
        // and 3. Next comes a FloorType 7 floor with ifEdge but default fall fields, then four
        // FloorType 5 floors with fallType 0.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifEdge = true, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifEdge = true, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifEdge = true, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifEdge = true, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifEdge = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifEdge = true, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifEdge = true, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifEdge = true, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifEdge = true, ifRandomFall = false, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //75
        LevelList.Add(new levelData());
        // Index 75 has 17 plain middle floors using FloorType 2, 3, 4, 5 and 6. FloorType 2 is the
        // most frequent, with seven floors.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //76
        LevelList.Add(new levelData());
        // Index 76 has 17 plain middle floors using only FloorType 2, 3, 5 and 6, and FloorType 5
        // appears just once.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //77
        LevelList.Add(new levelData() { ifDark = true });
        // Index 77 is dark and puts FloorType 7 on every odd index from 1 to 15, with 2, 4, 6, 3,
        // 5, 8 and 8 between them. darkStartplace is on the first FloorType 7 floor.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, darkStartplace = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //78
        LevelList.Add(new levelData() { ifEdge = true });
        // Index 78 cycles 15 FloorType 4 floors through place 60, 0, -60, 0, so the run goes 60,
        // 0, -60, 0, 60 and so on, ending at -60 on the fifteenth. Every floor but the last sets
        // ifRandomFall false and fallType 3; the last sets only its place.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = 60, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = 0, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = -60, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = 0, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = 60, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = 0, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = -60, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = 0, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = 60, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = 0, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = -60, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = 0, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = 60, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = 0, ifRandomFall = false, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = -60 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //79
        LevelList.Add(new levelData());
        // Index 79 pins each FloorType 3 floor before its edge run to place 0, along with the
        // first windy FloorType 4 floor. Four floors set ifWind (two FloorType 4, two FloorType
        // 7), and five ifEdge floors end the middle.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = 0, ifWind = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifWind = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifWind = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifWind = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandom = false, place = 0 });
        // These five edge floors set ifRandomFall true with a fallType: 0 on the FloorType 7 floor
        // and 3 on the four FloorType 3 floors. Every other floor in this method that sets
        // ifRandomFall sets it false.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifEdge = true, ifRandomFall = true, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifEdge = true, ifRandomFall = true, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifEdge = true, ifRandomFall = true, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifEdge = true, ifRandomFall = true, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifEdge = true, ifRandomFall = true, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //80
        LevelList.Add(new levelData() { ifWind = true, windZoneZigzag = true });
        // Index 80 sets ifWind and windZoneZigzag on the level and fills the middle with 16
        // FloorType 7 floors and nothing else.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //81
        LevelList.Add(new levelData());
        // Index 81 fixes three FloorType 5 floors at -60, 0 and 60. Plain floors follow, with
        // FloorType 6 the most common.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifRandom = false, place = -60 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifRandom = false, place = 60 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        // The last middle floor is FloorType 8 with nextFloor 1, specialIfRandom true and
        // specialPlace 0. The end floor after it sits at place 0.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8, nextFloor = 1, specialIfRandom = true, specialPlace = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //82
        LevelList.Add(new levelData() { ifDark = true });
        // Index 82 is dark, with 17 middle floors. darkStartplace is on the first FloorType 8
        // floor that sets specialIfRandom, index 14.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        // Both FloorType 8 floors here set nextFloor 1 and specialIfRandom true. The FloorType 3
        // floor after each is fixed at that floor's specialPlace: 40 then 40, and 0 then 0.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8, nextFloor = 1, specialIfRandom = true, specialPlace = 40, darkStartplace = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandom = false, place = 40 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8, nextFloor = 1, specialIfRandom = true, specialPlace = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //83
        LevelList.Add(new levelData());
        // Index 83 fixes 15 FloorType 6 floors in a triangle wave stepping 20 units: up from 20 to
        // 80, down through 0 to -80, then back up to -20. From -20, the end floor's place of 0 is
        // one more step of 20.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifRandom = false, place = 20 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifRandom = false, place = 40 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifRandom = false, place = 60 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifRandom = false, place = 80 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifRandom = false, place = 60 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifRandom = false, place = 40 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifRandom = false, place = 20 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifRandom = false, place = -20 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifRandom = false, place = -40 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifRandom = false, place = -60 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifRandom = false, place = -80 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifRandom = false, place = -60 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifRandom = false, place = -40 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifRandom = false, place = -20 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //84
        LevelList.Add(new levelData() { ifDark = true });
        // Index 84 is dark, with darkStartplace on the first of two FloorType 3 floors. It
        // continues 7, 3, 7, 3, 7, 5, 7, 5, 8, 7, and four FloorType 5 floors close the middle.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, darkStartplace = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //85
        LevelList.Add(new levelData());
        // Index 85 has 22 plain middle floors and no level flags. FloorType 3 is the most frequent
        // at seven floors, and the tail alternates 4, 5, 4, 5, 4.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //86
        LevelList.Add(new levelData() { ifDark = true });
        // Index 86 is dark, with 15 FloorType 5 floors in three groups of five: ifWind alone, then
        // ifEdge alone, then plain floors.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifWind = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifWind = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifWind = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifWind = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifWind = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifEdge = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifEdge = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifEdge = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifEdge = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifEdge = true });
        // The first plain floor, index 11, is the marked one, the same position as in level 63's
        // grouping.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, darkStartplace = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //87
        LevelList.Add(new levelData() { windZoneZigzag = true });
        // Index 87 sets windZoneZigzag on the level without setting level ifWind. Its first nine
        // middle floors set ifEdge with default fall fields (5, 5, 5, 3, 2, 2, 4, 4, 4). Six plain
        // floors follow, then six windy ones: 7, 7 and four 6.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifEdge = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifEdge = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifEdge = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifEdge = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifEdge = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifEdge = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifEdge = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifEdge = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifEdge = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifWind = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifWind = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifWind = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifWind = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifWind = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifWind = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //88
        LevelList.Add(new levelData());
        // Index 88 has 21 middle floors. Its two FloorType 8 floors with specialIfRandom false
        // have specialPlace 40 and -70, and each is followed by a FloorType 3 floor fixed at 30
        // and -80 respectively. Four windy floors alternating 7 and 3 end the middle.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8, specialIfRandom = false, specialPlace = 40 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandom = false, place = 30 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8, specialIfRandom = false, specialPlace = -70 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandom = false, place = -80 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifWind = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifWind = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifWind = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifWind = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });
        //89
        LevelList.Add(new levelData() { isBoss = true, cocktailType = 8, windZoneZigzag = true, ifDark = true });
        // Index 89 is the ninth and last isBoss level, cocktailType 8, and sets windZoneZigzag and
        // ifDark. At 30 floors it is second in length only to level 74.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 0, ifRandom = false, place = 0 });
        // As in level 49, each FloorType 8 floor's specialPlace matches the place of the FloorType
        // 3 floor after it: 50 with 50, and -90 with -90.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8, specialIfRandom = false, specialPlace = 50 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandom = false, place = 50 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 8, specialIfRandom = false, specialPlace = -90 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandom = false, place = -90 });
        // Nine windy floors follow, with FloorType 7 on every other floor of the run, starting and
        // ending it, and 3, 3, 5 and 5 between.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifWind = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifWind = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifWind = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifWind = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifWind = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifWind = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifWind = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifWind = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 7, ifWind = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        // Seven ifEdge floors set a fallType (0, 1, 2, 3, 0, 3, 0) but do not set ifRandomFall, so
        // that field keeps floorData's default here. The FloorType 5 floor after them, index 25,
        // carries darkStartplace.
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifEdge = true, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifEdge = true, fallType = 1 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifEdge = true, fallType = 2 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifEdge = true, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifEdge = true, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifEdge = true, fallType = 3 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifEdge = true, fallType = 0 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, darkStartplace = true });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        LevelList[LevelList.Count - 1].FloorList.Add(new floorData() { FloorType = 1, ifRandom = false, place = 0 });


        // EndlessList entries are built the same way as levels but without the FloorType 0 and 1
        // bracket floors. Each entry is filled in written order and then reversed, so the last
        // floor written becomes index 0. This first entry is dark and writes FloorType 2, 2, 3, 3,
        // 3, which is stored as 3, 3, 3, 2, 2. No EndlessList entry sets darkStartplace.
        EndlessList.Add(new levelData() { ifDark = true });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        // Reverse must run after the entry's last Add and before the next EndlessList.Add, because
        // it targets Count - 1; called later, it would reverse the following entry instead.
        // List<T>.Reverse reorders in place and keeps the same floor objects.
        EndlessList[EndlessList.Count - 1].FloorList.Reverse();

        // This wind entry writes five FloorType 2 floors at -70, -70, 0, 70, 70. After Reverse the
        // stored order is 70, 70, 0, -70, -70.
        EndlessList.Add(new levelData() { ifWind = true });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandom = false, place = -70 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandom = false, place = -70 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandom = false, place = 0 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandom = false, place = 70 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandom = false, place = 70 });
        EndlessList[EndlessList.Count - 1].FloorList.Reverse();

        // Six FloorType 4 floors alternate between -75 and 75. The written order ends at 75, so
        // after Reverse index 0 is at 75 and index 5 at -75.
        EndlessList.Add(new levelData());
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = -75 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = 75 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = -75 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = 75 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = -75 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = 75 });
        EndlessList[EndlessList.Count - 1].FloorList.Reverse();

        // This edge entry has eight FloorType 2 floors, all with ifRandomFall false. The written
        // order is three fallType 0 floors at default place, then -50 with fallType 1 and 50 with
        // fallType 2 twice, then 0 with fallType 0. After Reverse the place-0 floor is first and
        // the three default-place floors are last.
        EndlessList.Add(new levelData() { ifEdge = true });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandomFall = false, fallType = 0 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandomFall = false, fallType = 0 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandomFall = false, fallType = 0 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandom = false, place = -50, ifRandomFall = false, fallType = 1 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandom = false, place = 50, ifRandomFall = false, fallType = 2 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandom = false, place = -50, ifRandomFall = false, fallType = 1 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandom = false, place = 50, ifRandomFall = false, fallType = 2 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 2, ifRandom = false, place = 0, ifRandomFall = false, fallType = 0 });
        EndlessList[EndlessList.Count - 1].FloorList.Reverse();

        // Seven FloorType 3 floors are written from -90 to 90 in steps of 30. Reverse stores them
        // from 90 down to -90, so floor k sits at 90 - 30k: k = 0 gives 90, k = 3 gives 0, and k =
        // 6 gives -90.
        EndlessList.Add(new levelData());
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandom = false, place = -90 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandom = false, place = -60 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandom = false, place = -30 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandom = false, place = 0 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandom = false, place = 30 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandom = false, place = 60 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandom = false, place = 90 });
        EndlessList[EndlessList.Count - 1].FloorList.Reverse();

        // Eight FloorType 5 floors set only FloorType. All floors are alike, so Reverse leaves the
        // sequence of field values unchanged.
        EndlessList.Add(new levelData());
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        EndlessList[EndlessList.Count - 1].FloorList.Reverse();

        // This dark entry has eight FloorType 5 floors alternating between -50 and 50, written
        // from -50 and ending at 50. Reverse makes the floor at 50 index 0.
        EndlessList.Add(new levelData() { ifDark = true });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifRandom = false, place = -50 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifRandom = false, place = 50 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifRandom = false, place = -50 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifRandom = false, place = 50 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifRandom = false, place = -50 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifRandom = false, place = 50 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifRandom = false, place = -50 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifRandom = false, place = 50 });
        EndlessList[EndlessList.Count - 1].FloorList.Reverse();

        // This wind entry has eight identical FloorType 3 floors. Besides FloorType, the only
        // setting is ifWind on the levelData.
        EndlessList.Add(new levelData() { ifWind = true });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        EndlessList[EndlessList.Count - 1].FloorList.Reverse();

        // This edge entry has eight FloorType 4 floors alternating between place 50 with fallType
        // 2 and -50 with fallType 1. The last written floor is the exception, at -50 with fallType
        // 0. After Reverse that floor is index 0, and the first-written floor at 50 is index 7.
        EndlessList.Add(new levelData() { ifEdge = true });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = 50, ifRandomFall = false, fallType = 2 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = -50, ifRandomFall = false, fallType = 1 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = 50, ifRandomFall = false, fallType = 2 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = -50, ifRandomFall = false, fallType = 1 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = 50, ifRandomFall = false, fallType = 2 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = -50, ifRandomFall = false, fallType = 1 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = 50, ifRandomFall = false, fallType = 2 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandom = false, place = -50, ifRandomFall = false, fallType = 0 });
        EndlessList[EndlessList.Count - 1].FloorList.Reverse();

        // This wind entry writes nine FloorType 5 floors as 0, 33, 66, 33, 0, -33, -66, -33, 0,
        // each step 33 units. Reversed, the stored order is 0, -33, -66, -33, 0, 33, 66, 33, 0, so
        // the sequence swings negative first.
        EndlessList.Add(new levelData() { ifWind = true });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifRandom = false, place = 0 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifRandom = false, place = 33 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifRandom = false, place = 66 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifRandom = false, place = 33 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifRandom = false, place = 0 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifRandom = false, place = -33 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifRandom = false, place = -66 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifRandom = false, place = -33 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 5, ifRandom = false, place = 0 });
        EndlessList[EndlessList.Count - 1].FloorList.Reverse();

        // Eight floors alternate FloorType 2 and 7, written starting with 2. After Reverse, index
        // 0 is FloorType 7.
        EndlessList.Add(new levelData());
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 2 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        EndlessList[EndlessList.Count - 1].FloorList.Reverse();

        // This dark entry has six FloorType 6 floors with no other fields.
        EndlessList.Add(new levelData() { ifDark = true });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        EndlessList[EndlessList.Count - 1].FloorList.Reverse();

        // Ten floors carry FloorType 4 on every second written position, with 8, 7, 6, 8, 7
        // between. Written as 8, 4, 7, 4, 6, 4, 8, 4, 7, 4, they are stored as 4, 7, 4, 8, 4, 6,
        // 4, 7, 4, 8, so index 0 is FloorType 4 and index 9 is FloorType 8.
        EndlessList.Add(new levelData());
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        EndlessList[EndlessList.Count - 1].FloorList.Reverse();

        // Ten floors carry FloorType 7 on every second written position, with 8, 4, 3, 8, 4
        // between. Reversed, the order is 7, 4, 7, 8, 7, 3, 7, 4, 7, 8, so index 0 is FloorType 7
        // and index 9 is FloorType 8.
        EndlessList.Add(new levelData());
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        EndlessList[EndlessList.Count - 1].FloorList.Reverse();

        // This edge entry has ten FloorType 7 floors. ifEdge is set only on the levelData, and no
        // floor sets fall fields.
        EndlessList.Add(new levelData() { ifEdge = true });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        EndlessList[EndlessList.Count - 1].FloorList.Reverse();

        // This dark entry has 13 floors: 3 and 8 alternate three times, then 6 and 5 alternate,
        // ending on 6. After Reverse, the 6 and 5 run comes first, starting with 6, and the entry
        // ends with FloorType 8 then 3.
        EndlessList.Add(new levelData() { ifDark = true });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 3 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 5 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        EndlessList[EndlessList.Count - 1].FloorList.Reverse();

        // This wind entry has 13 floors: 7 and 8 alternate three times, then 4 and 6 alternate,
        // starting and ending with 4. Reversed, the entry starts with FloorType 4 and ends with 8
        // then 7.
        EndlessList.Add(new levelData() { ifWind = true });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 7 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 8 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 6 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 4 });
        EndlessList[EndlessList.Count - 1].FloorList.Reverse();

        // This edge entry has 13 floors, all with ifRandomFall false. FloorType 4 with fallType 0
        // alternates three times with FloorType 8 with fallType 3, then FloorType 3 and 6
        // alternate with fallType 3. After Reverse the 3 and 6 run comes first, and index 12 is
        // the first-written FloorType 4 floor with fallType 0.
        EndlessList.Add(new levelData() { ifEdge = true });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandomFall = false, fallType = 0 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 8, ifRandomFall = false, fallType = 3 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandomFall = false, fallType = 0 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 8, ifRandomFall = false, fallType = 3 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 4, ifRandomFall = false, fallType = 0 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 8, ifRandomFall = false, fallType = 3 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandomFall = false, fallType = 3 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifRandomFall = false, fallType = 3 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandomFall = false, fallType = 3 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifRandomFall = false, fallType = 3 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandomFall = false, fallType = 3 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 6, ifRandomFall = false, fallType = 3 });
        EndlessList[EndlessList.Count - 1].FloorList.Add(new floorData() { FloorType = 3, ifRandomFall = false, fallType = 3 });
        // This last Reverse completes EndlessList at 18 entries, indices 0 to 17, each storing its
        // floors in the reverse of the written order.
        EndlessList[EndlessList.Count - 1].FloorList.Reverse();
    }
}
