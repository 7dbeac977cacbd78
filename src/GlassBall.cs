/*
 * Runs the player's ball through a level. Start wires the shoot button to ShootBallBasic, resets
 * combo state and runs BallBegin to size the ball and switch on gravity. A shot runs ShootAni,
 * which re-enables the floor's cup colliders, plays the hand punch, lifts the ball out of its cup
 * and sets its launch velocity from the cup's flags. OnCollisionEnter2D then acts on the tag it
 * hits: a first, regular or top cup, the floor, a cup edge or a wall. Landing calls intoCup or
 * intoTopCup, which fix the ball above the cup until the next shot, while static fields share
 * progress with other scripts.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class GlassBall : MonoBehaviour
{
    /// <summary>
    /// Cleared when a shot starts and set again on landing in a regular or first cup, so only one
    /// shot can run per landing.
    /// </summary>
    public bool canPunch = true;
    /// <summary>
    /// Cleared the first time a revive is offered on hitting the floor, so this ball offers a
    /// revive at most once.
    /// </summary>
    public bool canRevive = true;
    /// <summary>
    /// Set in Start to the ball that most recently started, so other scripts reach it through this
    /// field.
    /// </summary>
    public static GlassBall instance;
    /// <summary>
    /// Each entry must carry an EffectBar component; its EffectAni coroutine starts on every
    /// landing in a regular or top cup.
    /// </summary>
    public GameObject[] EffectBar;
    public GameObject TheCup;
    public GameObject World;
    public GameObject Hand;
    public GameObject GJText;
    public GameObject StarPartical;
    public GameObject LuckyText;
    public GameObject GlassBallImage;
    /// <summary>
    /// Entry 0 is rescaled for each new cup's height, and entries 0 to 4 fade out at the top cup,
    /// so the array needs at least five entries.
    /// </summary>
    public GameObject[] LightImage;
    /// <summary>
    /// Set to 0 in Start and when a landing follows a shot with fly set.
    /// </summary>
    public static int comboCount;
    /// <summary>
    /// Copied from the current cup's PlayerCup.keepCombo when each shot starts.
    /// </summary>
    public static bool keepCombo;
    public GameObject innerCube;
    /// <summary>
    /// Counts down as new regular cups are reached. Start sets it to FloorList.Count - 1; with 10
    /// floors it starts at 9, and the first new cup brings it to 8.
    /// </summary>
    public static int nowCupNumber;
    public static float startTime;
    public static int nowCupType;
    public static int nextCupType;
    /// <summary>
    /// True while the ball sits in a cup. Shooting requires it, and the cup-landing branches ignore
    /// contacts while it is set.
    /// </summary>
    public bool inCup;
    /// <summary>
    /// When set, the next landing scrolls the world by only 5.4 units, and that landing clears it
    /// along with comboCount.
    /// </summary>
    private bool fly;

    private void Start()
    {
      // Runs once when the ball appears: it takes over the shoot button, records the start time,
      // resets shared state and starts BallBegin, which enables collision and gravity a frame
      // later.
      GameScene.isInLevelMode = true;
      EventTrigger shootTrigger = GameScene.instance.ShootButton.GetComponent<EventTrigger>();
      // Clearing the triggers first means a press calls only this ball's ShootBallBasic, with no
      // listeners left from earlier.
      shootTrigger.triggers.Clear();
      EventTrigger.Entry entry = new EventTrigger.Entry();
      entry.eventID = EventTriggerType.PointerDown;
      entry.callback.AddListener(new UnityEngine.Events.UnityAction<BaseEventData>(delegate
      {
        this.ShootBallBasic();
      }));
      shootTrigger.triggers.Add(entry);
      GlassBall.startTime = Time.time;
      // Records the app time on entering the level only while the level's retryFirstPass is 0.
      if (TechMgr.Datastore.GameDb.levelList[TechMgr.Datastore.GameDb.GameLevel].retryFirstPass == 0)
        TechMgr.Datastore.GameDb.levelList[TechMgr.Datastore.GameDb.GameLevel].enterLevelAppTime = (int) TechMgr.Stats.db.appTimeInSeconds;
      GlassBall.instance = this;
      GlassBall.keepCombo = false;
      GlassBall.comboCount = 0;
      this.Hand.SetActive(false);
      this.inCup = false;
      // The count starts at the last floor index and falls by one per new regular cup. The revive
      // check and the special-text fade both compare against it.
      GlassBall.nowCupNumber = Tuner.instance.LevelList[TechMgr.Datastore.GameDb.GameLevel].FloorList.Count - 1;
      GameScene.instance.NewHighText.SetActive(false);
      GameScene.instance.HeartGroup.SetActive(false);
      this.StartCoroutine(this.BallBegin());
    }

    /// <summary>
    /// Ignores the press unless the ball is in a cup, the game is running, no shot is in flight and
    /// no cup change is in progress. Clearing canPunch blocks repeat presses until a landing sets
    /// it again.
    /// </summary>
    public void ShootBallBasic()
    {
      if (!this.inCup || GameScene.GameOver || (!this.canPunch || GameScene.changing))
        return;
      this.canPunch = false;
      // ShootAni is started by name; stuckBallExit is started the same way so the landing branches
      // can stop it by name.
      this.StartCoroutine("ShootAni");
    }

    /// <summary>
    /// Sorts each contact by the tag of what was hit. The three cup-bottom branches act only while
    /// inCup is false, and the top-cup branch also needs GameOver to be false. The floor, edge and
    /// wall branches run regardless.
    /// </summary>
    private void OnCollisionEnter2D(Collision2D target)
    {
      // The first cup: a different cup is adopted without counting down nowCupNumber or scrolling
      // the world.
      if (target.transform.tag == "FirstCupButtom" && !this.inCup)
      {
        this.StopCoroutine("stuckBallExit");
        this.canPunch = true;
        // Landing back in the cup the ball just left takes the else branch and only shows the
        // lucky text.
        if (this.TheCup != target.transform.parent.transform.gameObject)
        {
          this.TheCup = target.transform.parent.transform.gameObject;
          // A moving next cup is switched on now so it starts moving while the ball waits.
          if (this.TheCup.GetComponentInParent<FloorData>().nextCup.GetComponent<MovingCup>() != null)
            this.TheCup.GetComponentInParent<FloorData>().nextCup.GetComponent<MovingCup>().enabled = true;
          GlassBall.nowCupType = this.TheCup.GetComponentInParent<FloorData>().cupType;
          GlassBall.nextCupType = this.TheCup.GetComponentInParent<FloorData>().nextCup.GetComponentInParent<FloorData>().cupType;
          this.TheCup.GetComponent<PlayerCup>().enabled = true;
          // toRight is set when the next cup is at or to the right of this one; nothing here sets
          // it back to false.
          if (this.TheCup.transform.position.x <= this.TheCup.GetComponentInParent<FloorData>().nextCup.transform.position.x)
            this.TheCup.GetComponent<PlayerCup>().toRight = true;
        }
        else if (!GameScene.GameOver)
        {
          GameObject newLuckyText = UnityEngine.Object.Instantiate<GameObject>(this.LuckyText, this.TheCup.transform);
          // The lucky text grows with an elastic ease over 0.7 s, fades over 0.2 s, then is
          // deactivated rather than destroyed.
          LeanTween.scale(newLuckyText, Vector3.one, 0.7f).setEase(LeanTweenType.easeOutElastic).setOnComplete(() => LeanTween.textAlpha(newLuckyText.GetComponent<RectTransform>(), 0.0f, 0.2f).setEase(LeanTweenType.easeInOutSine).setOnComplete(() => newLuckyText.SetActive(false)));
        }
        // While the ball sits in a cup, the floor's cup colliders are off; ShootAni turns them
        // back on at the next shot.
        foreach (GameObject cupCollidersCircle in this.TheCup.GetComponent<PlayerCup>().Floor.GetComponent<Floor>().CupCollidersCircle)
          cupCollidersCircle.GetComponent<CircleCollider2D>().enabled = false;
        foreach (GameObject cupCollidersBox in this.TheCup.GetComponent<PlayerCup>().Floor.GetComponent<Floor>().CupCollidersBox)
          cupCollidersBox.GetComponent<BoxCollider2D>().enabled = false;
        // Gravity is removed before intoCup makes the body static, so the ball stays put in the
        // cup.
        this.GetComponent<Rigidbody2D>().gravityScale = 0.0f;
        this.inCup = true;
        this.intoCup();
      }
      else if (target.transform.tag == "CupButtom" && !this.inCup)
      {
        this.StopCoroutine("stuckBallExit");
        this.canPunch = true;
        if (this.TheCup != target.transform.parent.transform.gameObject)
        {
          --GlassBall.nowCupNumber;
          // The first new regular cup reached brings the count to FloorList.Count - 2, which fades
          // out the special text.
          if (GlassBall.nowCupNumber == Tuner.instance.LevelList[TechMgr.Datastore.GameDb.GameLevel].FloorList.Count - 2)
            LeanTween.textAlpha(BuildFloors.instance.SpecialText.GetComponent<RectTransform>(), 0.0f, 0.5f).setEase(LeanTweenType.easeInOutSine);
          if (this.TheCup.GetComponent<PlayerCup>().ifBlock)
            LeanTween.alpha(this.TheCup.GetComponent<PlayerCup>().BlockItem.GetComponent<RectTransform>(), 0.2f, 0.5f).setEase(LeanTweenType.easeInOutSine);
          // A high cup scrolls the world down by 10.8, twice the normal 5.4, unless fly is set.
          // With fly set the normal scroll is used and the combo resets.
          if (this.TheCup.GetComponent<PlayerCup>().ifHigh && !this.fly)
          {
            LeanTween.moveY(this.World, this.World.transform.position.y - 10.8f, 0.3f).setEase(LeanTweenType.easeInOutSine);
          }
          else
          {
            LeanTween.moveY(this.World, this.World.transform.position.y - 5.4f, 0.3f).setEase(LeanTweenType.easeInOutSine);
            if (this.fly)
            {
              GlassBall.comboCount = 0;
              this.fly = false;
            }
          }
          // The cup being left is marked stopped before TheCup moves on, so later tweens that
          // check Stop leave it alone.
          this.TheCup.GetComponent<PlayerCup>().Stop = true;
          this.TheCup = target.transform.parent.transform.gameObject;
          if (this.TheCup.GetComponentInParent<FloorData>().nextCup.GetComponent<MovingCup>() != null)
            this.TheCup.GetComponentInParent<FloorData>().nextCup.GetComponent<MovingCup>().enabled = true;
          DarkAreaBar.instance.darkDetect();
          foreach (GameObject windZone in BuildFloors.instance.windZoneList)
          {
            // Wind zones below a point 1 unit above the new cup are switched off.
            if (windZone.transform.position.y < this.TheCup.transform.position.y + 1.0)
              windZone.SetActive(false);
          }
          // Builds one more floor while fewer floors exist than the level lists.
          if (BuildFloors.nowFloorCount < Tuner.instance.LevelList[TechMgr.Datastore.GameDb.GameLevel].FloorList.Count)
            this.StartCoroutine(BuildFloors.instance.BuildFloor(1));
          if (this.TheCup.GetComponent<PlayerCup>().ifHigh)
            LeanTween.scale(this.LightImage[0], new Vector3(2.3f, 2.3f, 2.3f), 0.5f).setEase(LeanTweenType.easeInOutSine);
          else
            LeanTween.scale(this.LightImage[0], new Vector3(1.2f, 1.2f, 1.2f), 0.5f).setEase(LeanTweenType.easeInOutSine);
          // A moving cup is held still while the ball sits in it: its parent's rotation is reset,
          // its tweens are cancelled and it is marked stopped.
          if (this.TheCup.GetComponent<MovingCup>() != null)
          {
            this.TheCup.transform.parent.transform.gameObject.transform.eulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
            LeanTween.cancel(this.TheCup.transform.parent.gameObject);
            LeanTween.cancel(this.TheCup);
            this.TheCup.GetComponent<MovingCup>().Stop = true;
          }
          this.TheCup.GetComponent<PlayerCup>().enabled = true;
          GlassBall.nowCupType = this.TheCup.GetComponentInParent<FloorData>().cupType;
          GlassBall.nextCupType = this.TheCup.GetComponentInParent<FloorData>().nextCup.GetComponentInParent<FloorData>().cupType;
          if (this.TheCup.transform.position.x <= this.TheCup.GetComponentInParent<FloorData>().nextCup.transform.position.x)
            this.TheCup.GetComponent<PlayerCup>().toRight = true;
          this.TheCup.GetComponent<PlayerCup>().EnableBar.SetActive(false);
          // The new floor is repainted with palette entries 13 and 14 of the target map.
          this.TheCup.GetComponentInParent<FloorData>().FloorImage.GetComponent<Image>().color = Tuner.UIColors[TechMgr.Datastore.GameDb.targetMapID][13];
          this.TheCup.GetComponentInParent<FloorData>().FloorImage.GetComponent<Shadow>().effectColor = Tuner.UIColors[TechMgr.Datastore.GameDb.targetMapID][14];
          // RightFallFloor is indexed with LeftFallFloor's length, so it must be at least as long.
          for (int index = 0; index < this.TheCup.transform.parent.GetComponentInChildren<Floor>().LeftFallFloor.Length; ++index)
          {
            this.TheCup.transform.parent.GetComponentInChildren<Floor>().LeftFallFloor[index].GetComponent<Image>().color = Tuner.UIColors[TechMgr.Datastore.GameDb.targetMapID][13];
            this.TheCup.transform.parent.GetComponentInChildren<Floor>().LeftFallFloor[index].GetComponent<Shadow>().effectColor = Tuner.UIColors[TechMgr.Datastore.GameDb.targetMapID][14];
            this.TheCup.transform.parent.GetComponentInChildren<Floor>().RightFallFloor[index].GetComponent<Image>().color = Tuner.UIColors[TechMgr.Datastore.GameDb.targetMapID][13];
            this.TheCup.transform.parent.GetComponentInChildren<Floor>().RightFallFloor[index].GetComponent<Shadow>().effectColor = Tuner.UIColors[TechMgr.Datastore.GameDb.targetMapID][14];
          }
          this.TheCup.GetComponent<PlayerCup>().LevelText.GetComponent<Text>().color = Tuner.UIColors[TechMgr.Datastore.GameDb.targetMapID][17];
        }
        else if (!GameScene.GameOver)
        {
          GameObject newLuckyText = UnityEngine.Object.Instantiate<GameObject>(this.LuckyText, this.TheCup.transform);
          LeanTween.scale(newLuckyText, Vector3.one, 0.7f).setEase(LeanTweenType.easeOutElastic).setOnComplete(() => LeanTween.textAlpha(newLuckyText.GetComponent<RectTransform>(), 0.0f, 0.2f).setEase(LeanTweenType.easeInOutSine).setOnComplete(() => newLuckyText.SetActive(false)));
        }
        foreach (GameObject cupCollidersCircle in this.TheCup.GetComponent<PlayerCup>().Floor.GetComponent<Floor>().CupCollidersCircle)
          cupCollidersCircle.GetComponent<CircleCollider2D>().enabled = false;
        foreach (GameObject cupCollidersBox in this.TheCup.GetComponent<PlayerCup>().Floor.GetComponent<Floor>().CupCollidersBox)
          cupCollidersBox.GetComponent<BoxCollider2D>().enabled = false;
        // On a high cup the spring shown swaps from entry 1 to entry 0 while the ball sits there.
        if (this.TheCup.GetComponent<PlayerCup>().ifHigh)
        {
          this.TheCup.GetComponent<PlayerCup>().Spring[1].SetActive(false);
          this.TheCup.GetComponent<PlayerCup>().Spring[0].SetActive(true);
        }
        // Random.Range with ints excludes the upper bound, so this picks clips 0 to 6 and Ice
        // needs at least seven clips.
        Singleton<GameMgr>.Instance.Audios.PlaySfx(Singleton<GameMgr>.Instance.Audios.Ice[UnityEngine.Random.Range(0, 7)]);
        this.GetComponent<Rigidbody2D>().gravityScale = 0.0f;
        this.inCup = true;
        this.intoCup();
        // Starts the animation of every effect bar on each landing in a regular cup, including
        // landing back in the same cup.
        foreach (GameObject effect in this.EffectBar)
          this.StartCoroutine(effect.GetComponent<EffectBar>().EffectAni());
      }
      else if (target.transform.tag == "TopCupButtom" && !GameScene.GameOver && !this.inCup)
      {
        this.StopCoroutine("stuckBallExit");
        LeanTween.alpha(this.LightImage[0], 0.0f, 0.3f).setEase(LeanTweenType.easeInOutSine).setOnComplete(() => this.LightImage[0].SetActive(false));
        LeanTween.alpha(this.LightImage[1], 0.0f, 0.3f).setEase(LeanTweenType.easeInOutSine);
        LeanTween.alpha(this.LightImage[2], 0.0f, 0.3f).setEase(LeanTweenType.easeInOutSine);
        LeanTween.alpha(this.LightImage[3], 0.0f, 0.3f).setEase(LeanTweenType.easeInOutSine);
        LeanTween.alpha(this.LightImage[4], 0.0f, 0.3f).setEase(LeanTweenType.easeInOutSine);
        this.transform.eulerAngles = Vector3.zero;
        // A blocked cup's block item fades to 0.2 alpha, matching the regular-cup branch, here
        // with no ease set.
        if (this.TheCup.GetComponent<PlayerCup>().ifBlock)
          LeanTween.alpha(this.TheCup.GetComponent<PlayerCup>().BlockItem.GetComponent<RectTransform>(), 0.2f, 0.5f);
        GameScene.GameOver = true;
        if (this.TheCup != target.transform.parent.transform.gameObject)
        {
          // The cup being left has its tweens cancelled and is marked stopped, and the world
          // scrolls using the same rule as the regular-cup branch.
          LeanTween.cancel(this.TheCup);
          this.TheCup.GetComponent<PlayerCup>().Stop = true;
          if (this.TheCup.GetComponent<PlayerCup>().ifHigh && !this.fly)
          {
            LeanTween.moveY(this.World, this.World.transform.position.y - 10.8f, 0.3f).setEase(LeanTweenType.easeInOutSine);
          }
          else
          {
            LeanTween.moveY(this.World, this.World.transform.position.y - 5.4f, 0.3f).setEase(LeanTweenType.easeInOutSine);
            if (this.fly)
            {
              GlassBall.comboCount = 0;
              this.fly = false;
            }
          }
          this.TheCup = target.transform.parent.transform.gameObject;
          if (this.TheCup.GetComponent<MovingCup>() != null)
          {
            LeanTween.cancel(this.TheCup);
            this.TheCup.GetComponent<MovingCup>().Stop = true;
          }
          // The top floor's box collider stops being a trigger and becomes solid.
          this.TheCup.GetComponent<PlayerCup>().Floor.GetComponent<BoxCollider2D>().isTrigger = false;
          this.TheCup.GetComponentInParent<FloorData>().FloorImage.GetComponent<Image>().color = Tuner.UIColors[TechMgr.Datastore.GameDb.targetMapID][13];
          this.TheCup.GetComponentInParent<FloorData>().FloorImage.GetComponent<Shadow>().effectColor = Tuner.UIColors[TechMgr.Datastore.GameDb.targetMapID][14];
        }
        Singleton<GameMgr>.Instance.Audios.PlaySfx(Singleton<GameMgr>.Instance.Audios.Ice[UnityEngine.Random.Range(0, 7)]);
        // Simulation is switched off instead of zeroing gravity, so the ball takes no further
        // contacts or forces after the win.
        this.GetComponent<Rigidbody2D>().simulated = false;
        this.inCup = true;
        this.intoTopCup();
        foreach (GameObject effect in this.EffectBar)
          this.StartCoroutine(effect.GetComponent<EffectBar>().EffectAni());
        this.Hand.SetActive(false);
        // TopAni plays the finish animation, then the win and retry data are saved as a pass.
        this.TheCup.GetComponent<TopAni>().StartAni();
        GameScene.instance.saveWinData();
        GameScene.instance.saveRetryData(true);
      }
      else if (target.transform.tag == "Floor")
      {
        Handheld.Vibrate();
        this.StopCoroutine("stuckBallExit");
        // Each floor contact keeps 80% of the velocity, so repeated bounces settle quickly.
        this.GetComponent<Rigidbody2D>().velocity = this.GetComponent<Rigidbody2D>().velocity * 0.8f;
        if (GameScene.GameOver)
          return;
        GameScene.instance.BGPanel.GetComponent<Image>().color = new Color(0.09019608f, 0.09019608f, 0.09019608f);
        GameScene.instance.FadeImage.GetComponent<Image>().color = new Color(0.09019608f, 0.09019608f, 0.09019608f);
        // Every built cup is grayed out to show the loss.
        foreach (GameObject cup in BuildFloors.instance.cupList)
          CupColor.instance.GrayScaleTheCup(cup.transform.parent.gameObject);
        // A revive is offered only past the level's midpoint, after level index 4, once per ball,
        // and when a video ad is ready. The count falls as cups are climbed, so with 10 floors
        // nowCupNumber must be 4 or lower, because 4 < 10 / 2.0.
        if (GlassBall.nowCupNumber < Tuner.instance.LevelList[TechMgr.Datastore.GameDb.GameLevel].FloorList.Count / 2.0 && TechMgr.Datastore.GameDb.GameLevel > 4 && (this.canRevive && TechMgr.Ad.HasVideo()))
        {
          this.canRevive = false;
          Singleton<GameMgr>.Instance.Audios.PlaySfx(Singleton<GameMgr>.Instance.Audios.Fail);
          Singleton<GameMgr>.Instance.Audios.PlaySfx(Singleton<GameMgr>.Instance.Audios.TouchFloor);
          GameScene.GameOver = true;
          target.transform.GetComponent<Floor>().CreateRedBar(this.gameObject);
          this.StartCoroutine(CreateLevel.instance.CreateReviveAni());
        }
        else
        {
          // With no revive, a video is requested for a later try and the loss animation and save
          // path run.
          TechMgr.Ad.LoadVideo();
          Singleton<GameMgr>.Instance.Audios.PlaySfx(Singleton<GameMgr>.Instance.Audios.TouchFloor);
          GameScene.GameOver = true;
          target.transform.GetComponent<Floor>().CreateRedBar(this.gameObject);
          this.StartCoroutine(this.GameOverAni());
        }
      }
      else if (target.transform.tag == "CupEdge")
      {
        Singleton<GameMgr>.Instance.Audios.PlaySfx(Singleton<GameMgr>.Instance.Audios.Ice[UnityEngine.Random.Range(0, 7)]);
      }
      else
      {
        // Any tag not handled above except Wall is ignored.
        if (!(target.transform.tag == "Wall"))
          return;
        // The star is spawned under the ball and destroyed 0.5 s later by selfDistruct.
        GameObject star = UnityEngine.Object.Instantiate<GameObject>(this.StarPartical, this.transform);
        star.transform.SetParent(star.transform.parent);
        this.StartCoroutine(this.selfDistruct(star));
        Singleton<GameMgr>.Instance.Audios.PlaySfx(Singleton<GameMgr>.Instance.Audios.Ice[UnityEngine.Random.Range(0, 7)]);
      }
    }

    /// <summary>
    /// During a shot the ball's collider is a trigger, so it passes through colliders until it
    /// enters an EnableBar, which makes it solid again.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D target)
    {
      if (target.tag == "EnableBar")
        this.GetComponent<CircleCollider2D>().isTrigger = false;
      if (!(target.tag == "Wall"))
        return;
      // A trigger contact gives no physical bounce, so hitting a wall flips the horizontal
      // velocity by hand while the vertical part stays.
      this.GetComponent<Rigidbody2D>().velocity = new Vector2(-this.GetComponent<Rigidbody2D>().velocity.x, this.GetComponent<Rigidbody2D>().velocity.y);
      GameObject star = UnityEngine.Object.Instantiate<GameObject>(this.StarPartical, this.transform);
      star.transform.SetParent(star.transform.parent);
      this.StartCoroutine(this.selfDistruct(star));
      Singleton<GameMgr>.Instance.Audios.PlaySfx(Singleton<GameMgr>.Instance.Audios.TouchFloor);
    }

    /// <summary>
    /// Prepares the ball after Start. It waits one frame, tints the inner cube with palette entry
    /// 12 of the level's button group, then scales the ball to PlayerCupSize, capped at 1. Only
    /// after a further frame does it enable the collider, clear GameOver and switch on gravity, so
    /// the ball cannot collide or fall while set up.
    /// </summary>
    private IEnumerator BallBegin()
    {
        yield return new WaitForEndOfFrame();
        this.innerCube.GetComponent<Image>().color = Tuner.UIColors[Tuner.instance.thisButtonGroup(TechMgr.Datastore.GameDb.GameLevel)][12];
        // After a level-up pause the scale animates over 0.5 s following a 0.8 s wait. Only the
        // full-size case waits out the 0.5 s tween.
        if (CreateLevel.ifLevelUpStall)
        {
            yield return new WaitForSeconds(0.8f);
            if (Tuner.PlayerCupSize < 1.0)
            {
                LeanTween.scale(this.transform.gameObject, new Vector3(Tuner.PlayerCupSize, Tuner.PlayerCupSize, Tuner.PlayerCupSize), 0.5f).setEase(LeanTweenType.easeOutBack);
            }
            else
            {
                LeanTween.scale(this.transform.gameObject, Vector3.one, 0.5f).setEase(LeanTweenType.easeOutBack);
                yield return new WaitForSeconds(0.5f);
            }
        }
        else if (Tuner.PlayerCupSize < 1.0)
        {
            // A zero-length tween sets the scale at once on an ordinary start.
            LeanTween.scale(this.transform.gameObject, new Vector3(Tuner.PlayerCupSize, Tuner.PlayerCupSize, Tuner.PlayerCupSize), 0.0f).setEase(LeanTweenType.easeOutBack);
        }
        else
        {
            LeanTween.scale(this.transform.gameObject, Vector3.one, 0.0f).setEase(LeanTweenType.easeOutBack);
        }
        yield return new WaitForEndOfFrame();
        this.GetComponent<CircleCollider2D>().enabled = true;
        GameScene.GameOver = false;
        // The level-up start launches the ball upward at 10 units per second and clears the flag,
        // so only the first ball after a level-up gets it.
        if (CreateLevel.ifLevelUpStall)
        {
            CreateLevel.ifLevelUpStall = false;
            this.GetComponent<Rigidbody2D>().velocity = (Vector2) new Vector3(0.0f, 10f, 0.0f);
        }
        // Gravity while falling into a cup is 6, half the 12 used after a shot.
        this.GetComponent<Rigidbody2D>().gravityScale = 6f;
    }

    /// <summary>
    /// Plays one shot. It starts the stuck-ball timer, sets GameScene.changing so no second shot
    /// starts before intoCup clears it, and turns the floor's cup colliders back on. It then swings
    /// the hand over PunchTime, unparents the ball and sets its velocity from the cup's flags.
    /// Afterward it settles the cup and sends the hand away.
    /// </summary>
    private IEnumerator ShootAni()
    {
        this.StartCoroutine("stuckBallExit");
        GameScene.changing = true;
        // The combo carry-over comes from the cup being shot out of, read before the ball leaves
        // it.
        GlassBall.keepCombo = this.TheCup.GetComponent<PlayerCup>().keepCombo;
        yield return new WaitForEndOfFrame();
        foreach (GameObject cupCollidersCircle in this.TheCup.GetComponent<PlayerCup>().Floor.GetComponent<Floor>().CupCollidersCircle)
            cupCollidersCircle.GetComponent<CircleCollider2D>().enabled = true;
        foreach (GameObject cupCollidersBox in this.TheCup.GetComponent<PlayerCup>().Floor.GetComponent<Floor>().CupCollidersBox)
            cupCollidersBox.GetComponent<BoxCollider2D>().enabled = true;
        this.Hand.SetActive(true);
        LeanTween.rotateZ(this.Hand, 0.0f, Tuner.PunchTime).setEase(LeanTweenType.easeInSine);
        yield return new WaitForSeconds(Tuner.PunchTime);
        Singleton<GameMgr>.Instance.Audios.PlaySfx(Singleton<GameMgr>.Instance.Audios.Punch);
        this.Hand.GetComponent<HandSmoke>().CreateSmoke();
        // A cup that is not stopped jumps up 150 local units and tilts to a random whole angle
        // from -20 to 20 degrees; the int Range excludes 21.
        if (!this.TheCup.GetComponent<PlayerCup>().Stop)
        {
            LeanTween.moveLocalY(this.TheCup, this.TheCup.transform.localPosition.y + 150f, 0.1f).setEase(LeanTweenType.easeOutSine);
            LeanTween.rotateZ(this.TheCup, (float) UnityEngine.Random.Range(-20, 21), 0.2f).setEase(LeanTweenType.easeInOutSine);
        }
        this.inCup = false;
        this.GetComponent<CircleCollider2D>().enabled = true;
        // The ball moves up to the cup's grandparent, at the sibling index just after the cup's
        // parent, so it leaves the cup's movement but keeps its place in the draw order.
        this.transform.SetParent(this.TheCup.transform.parent.transform.parent);
        this.transform.SetSiblingIndex(this.TheCup.transform.parent.GetSiblingIndex() + 1);
        this.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Dynamic;
        // The collider becomes a trigger so the ball passes through cup colliders on the way up;
        // OnTriggerEnter2D makes it solid at an EnableBar.
        this.GetComponent<CircleCollider2D>().isTrigger = true;
        yield return new WaitForEndOfFrame();
        // Vertical speed is highBallForce for high cups, narrowBallForce for narrow ones and
        // basicBallForce otherwise. Tilted cups add a sideways part of force × tileAngle / 90,
        // negative for a left tilt. With basicBallForce 18 and tileAngle 30, x = 18 × 30 / 90 = 6.
        // Narrow cups use basicBallForce for that sideways part.
        if (this.TheCup.GetComponent<PlayerCup>().ifHigh)
        {
            if (this.TheCup.GetComponent<PlayerCup>().ifTilt)
            {
                if (this.TheCup.GetComponent<PlayerCup>().ifTiltLeft)
                    this.GetComponent<Rigidbody2D>().velocity = (Vector2) new Vector3(-Tuner.highBallForce * Tuner.tileAngle / 90f, Tuner.highBallForce, 0.0f);
                else
                    this.GetComponent<Rigidbody2D>().velocity = (Vector2) new Vector3(Tuner.highBallForce * Tuner.tileAngle / 90f, Tuner.highBallForce, 0.0f);
            }
            else
            {
                this.GetComponent<Rigidbody2D>().velocity = (Vector2) new Vector3(0.0f, Tuner.highBallForce, 0.0f);
            }
        }
        else if (this.TheCup.GetComponent<PlayerCup>().ifNarrow)
        {
            if (this.TheCup.GetComponent<PlayerCup>().ifTilt)
            {
                if (this.TheCup.GetComponent<PlayerCup>().ifTiltLeft)
                    this.GetComponent<Rigidbody2D>().velocity = (Vector2) new Vector3(-Tuner.basicBallForce * Tuner.tileAngle / 90f, Tuner.narrowBallForce, 0.0f);
                else
                    this.GetComponent<Rigidbody2D>().velocity = (Vector2) new Vector3(Tuner.basicBallForce * Tuner.tileAngle / 90f, Tuner.narrowBallForce, 0.0f);
            }
            else
            {
                this.GetComponent<Rigidbody2D>().velocity = (Vector2) new Vector3(0.0f, Tuner.narrowBallForce, 0.0f);
            }
        }
        else if (this.TheCup.GetComponent<PlayerCup>().ifTilt)
        {
            if (this.TheCup.GetComponent<PlayerCup>().ifTiltLeft)
                this.GetComponent<Rigidbody2D>().velocity = (Vector2) new Vector3(-Tuner.basicBallForce * Tuner.tileAngle / 90f, Tuner.basicBallForce, 0.0f);
            else
                this.GetComponent<Rigidbody2D>().velocity = (Vector2) new Vector3(Tuner.basicBallForce * Tuner.tileAngle / 90f, Tuner.basicBallForce, 0.0f);
        }
        else
        {
            this.GetComponent<Rigidbody2D>().velocity = (Vector2) new Vector3(0.0f, Tuner.basicBallForce, 0.0f);
        }
        // Gravity is raised to 12 for the flight, double the 6 set in BallBegin.
        this.GetComponent<Rigidbody2D>().gravityScale = 12f;
        yield return new WaitForSeconds(0.1f);
        // After 0.1 s the cup drops the 150 units back with a bounce over 0.6 s, and after another
        // 0.1 s it returns to its tilt angle or upright.
        if (!this.TheCup.GetComponent<PlayerCup>().Stop)
            LeanTween.moveLocalY(this.TheCup, this.TheCup.transform.localPosition.y - 150f, 0.6f).setEase(LeanTweenType.easeOutBounce);
        yield return new WaitForSeconds(0.1f);
        if (!this.TheCup.GetComponent<PlayerCup>().Stop)
        {
            if (this.TheCup.GetComponent<PlayerCup>().ifTilt)
            {
                // A left tilt rotates the cup by +tileAngle and a right tilt by -tileAngle.
                if (this.TheCup.GetComponent<PlayerCup>().ifTiltLeft)
                    LeanTween.rotateZ(this.TheCup, Tuner.tileAngle, 0.2f).setEase(LeanTweenType.easeInOutSine);
                else
                    LeanTween.rotateZ(this.TheCup, -Tuner.tileAngle, 0.2f).setEase(LeanTweenType.easeInOutSine);
            }
            else
            {
                LeanTween.rotateZ(this.TheCup, 0.0f, 0.2f).setEase(LeanTweenType.easeInOutSine);
            }
        }
        // The hand slides to x = 20, then is hidden, turned back to -90 degrees and moved 10 units
        // back for the next punch.
        LeanTween.moveX(this.Hand, 20f, 0.3f).setEase(LeanTweenType.easeInExpo).setOnComplete(() =>
        {
            this.Hand.SetActive(false);
            LeanTween.rotateZ(this.Hand, -90f, 0.0f);
            this.Hand.transform.Translate(-10f, 0.0f, 0.0f);
        });
    }

    /// <summary>
    /// After 3 s of flight with no landing, the ball is kicked at 15 units per second upward and
    /// toward x = 0, to the right from the left half and to the left otherwise. Each landing branch
    /// stops it by name.
    /// </summary>
    private IEnumerator stuckBallExit()
    {
      yield return new WaitForSeconds(3f);
      if (this.transform.position.x < 0.0)
        this.GetComponent<Rigidbody2D>().velocity = (Vector2) new Vector3(15f, 15f, 0.0f);
      else
        this.GetComponent<Rigidbody2D>().velocity = (Vector2) new Vector3(-15f, 15f, 0.0f);
    }

    /// <summary>
    /// Handles a loss without revive. It saves lose and retry data one frame later, bumps the three
    /// attempt counters on the next frame, shows the per-stage try count and starts CreateLevel's
    /// WhiteAni.
    /// </summary>
    public IEnumerator GameOverAni()
    {
        yield return new WaitForEndOfFrame();
        GameScene.instance.saveLoseData();
        GameScene.instance.saveRetryData(false);
        yield return new WaitForEndOfFrame();
        GameScene.oneStageAnyliticsAttempNumber++;
        GameScene.oneStageAttempNumber++;
        GameScene.addUpAttempNumber++;
        GameScene.instance.TopTryText.GetComponent<Text>().text = string.Format("Try : {0}", GameScene.oneStageAnyliticsAttempNumber);
        this.StartCoroutine(CreateLevel.instance.WhiteAni());
    }

    /// <summary>
    /// Seats the ball in TheCup and clears changing so the next shot is allowed. The ball sits 1.7
    /// above narrow cups, 1.3 above high ones and 0.7 otherwise, at z = -1; narrow is tested first,
    /// so a cup flagged both uses 1.7. Parenting to the cup makes the ball follow it, and a static
    /// body with its collider off keeps it from reacting until ShootAni undoes both.
    /// </summary>
    public void intoCup()
    {
      GameScene.changing = false;
      this.GetComponent<Rigidbody2D>().angularVelocity = 0.0f;
      if (this.TheCup.GetComponent<PlayerCup>().ifNarrow)
        this.transform.position = new Vector3(this.TheCup.transform.position.x, this.TheCup.transform.position.y + 1.7f, -1f);
      else if (this.TheCup.GetComponent<PlayerCup>().ifHigh)
        this.transform.position = new Vector3(this.TheCup.transform.position.x, this.TheCup.transform.position.y + 1.3f, -1f);
      else
        this.transform.position = new Vector3(this.TheCup.transform.position.x, this.TheCup.transform.position.y + 0.7f, -1f);
      this.transform.SetParent(this.TheCup.transform);
      this.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Static;
      this.GetComponent<CircleCollider2D>().enabled = false;
    }

    /// <summary>
    /// Seats the ball in the top cup. On boss levels the height above the cup depends on the cup's
    /// CocktailType: types 0 and 7 use 2, types 3 and 6 use 1.9, and the rest use 0.7, with type 4
    /// also shifted 0.35 along x. A type outside 0 to 8 leaves the position unchanged.
    /// </summary>
    private void intoTopCup()
    {
      this.GetComponent<Rigidbody2D>().angularVelocity = 0.0f;
      if (Tuner.instance.LevelList[TechMgr.Datastore.GameDb.GameLevel].isBoss)
      {
        switch (this.TheCup.GetComponent<TopAni>().CocktailType)
        {
          case 0:
            this.transform.position = new Vector3(this.TheCup.transform.position.x, this.TheCup.transform.position.y + 2f, -1f);
            break;
          case 1:
            this.transform.position = new Vector3(this.TheCup.transform.position.x, this.TheCup.transform.position.y + 0.7f, -1f);
            break;
          case 2:
            this.transform.position = new Vector3(this.TheCup.transform.position.x, this.TheCup.transform.position.y + 0.7f, -1f);
            break;
          case 3:
            this.transform.position = new Vector3(this.TheCup.transform.position.x, this.TheCup.transform.position.y + 1.9f, -1f);
            break;
          case 4:
            this.transform.position = new Vector3(this.TheCup.transform.position.x + 0.35f, this.TheCup.transform.position.y + 0.7f, -1f);
            break;
          case 5:
            this.transform.position = new Vector3(this.TheCup.transform.position.x, this.TheCup.transform.position.y + 0.7f, -1f);
            break;
          case 6:
            this.transform.position = new Vector3(this.TheCup.transform.position.x, this.TheCup.transform.position.y + 1.9f, -1f);
            break;
          case 7:
            this.transform.position = new Vector3(this.TheCup.transform.position.x, this.TheCup.transform.position.y + 2f, -1f);
            break;
          case 8:
            this.transform.position = new Vector3(this.TheCup.transform.position.x, this.TheCup.transform.position.y + 0.7f, -1f);
            break;
        }
      }
      else
        this.transform.position = new Vector3(this.TheCup.transform.position.x, this.TheCup.transform.position.y + 0.7f, -1f);
      // Parenting keeps the ball with the cup during TopAni; the collider stays on because
      // simulation is already off.
      this.transform.SetParent(this.TheCup.transform);
      this.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Static;
    }

    /// <summary>
    /// Destroys the given star particle 0.5 s after a wall hit.
    /// </summary>
    private IEnumerator selfDistruct(GameObject star)
    {
      yield return new WaitForSeconds(0.5f);
      UnityEngine.Object.Destroy(star);
    }
}
