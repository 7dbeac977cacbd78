/*
 * Keeps a serializable snapshot of game-progress and UI-click counters.
 * __UpdateCustomFieldsBeforeUploading refreshes it by assigning every field from
 * TechMgr.Datastore.GameDb. Until that runs, the fields hold their defaults: empty lists, zeros
 * and a nine-slot zero array.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Xml.Serialization;
using LitJson;

[Serializable]
public class AnalyticsDB
{
    public List<GameDb.gameData> LevelList = new List<GameDb.gameData>();
    public List<GameDb.retrySession> retrySessionList = new List<GameDb.retrySession>();
    public List<GameDb.endlessRetrySession> endlessRetrySessionList = new List<GameDb.endlessRetrySession>();
    public List<int> createBossCount = new List<int>();
    public List<int> dieInBossCount = new List<int>();
    public int endlessABTestType1;
    public int endlessABTestType2;
    public int highestLevel;
    public int endlessHighestScore;
    public int intoCollectionTime;
    public float clickChangeMap;
    public float swapChangeMap;
    public int clickFB;
    public int clickRateUs;
    public int clickTapToStart;
    public int clickOption;
    public int reviveCount;
	
    /// <summary>
    /// Starts as nine zeros, but the update method replaces the whole array, so afterwards its
    /// length is whatever GameDb.sharePostCard has.
    /// </summary>
    public int[] sharePostCard = new int[9];

    /// <summary>
    /// Run this before reading or serializing the object, or it reports defaults or stale values.
    /// Each line is a plain assignment, so the order of the lines does not matter.
    /// </summary>
    public void __UpdateCustomFieldsBeforeUploading() {	    		
        LevelList = TechMgr.Datastore.GameDb.levelList;
        retrySessionList = TechMgr.Datastore.GameDb.retrySessionList;
        endlessABTestType1 = TechMgr.Datastore.GameDb.endlessABTestType1;
        endlessABTestType2 = TechMgr.Datastore.GameDb.endlessABTestType2;
        // highestLevel is filled from GameDb.UnlockedLevel, not from a separate maximum.
        highestLevel = TechMgr.Datastore.GameDb.UnlockedLevel;
        endlessHighestScore = TechMgr.Datastore.GameDb.endlessHighestScore;
        endlessRetrySessionList = TechMgr.Datastore.GameDb.endlessRetrySessionList;
        intoCollectionTime = TechMgr.Datastore.GameDb.intoCollectionTime;
        createBossCount = TechMgr.Datastore.GameDb.createBossCount;
        dieInBossCount = TechMgr.Datastore.GameDb.dieInBossCount;
        clickChangeMap = TechMgr.Datastore.GameDb.clickChangeMap;
        swapChangeMap = TechMgr.Datastore.GameDb.swapChangeMap;
        clickFB = TechMgr.Datastore.GameDb.clickFB;
        sharePostCard = TechMgr.Datastore.GameDb.sharePostCard;
        clickRateUs = TechMgr.Datastore.GameDb.clickRateUs;
        clickTapToStart = TechMgr.Datastore.GameDb.clickTapToStart;
        clickOption = TechMgr.Datastore.GameDb.clickOption;
        reviveCount = TechMgr.Datastore.GameDb.reviveCount;
    }
}
