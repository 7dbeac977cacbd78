/*
 * Runs the endless ball through its cycle. Start points the shoot button at ShootBallBasic, and
 * BallBegin drops the ball into the first cup. ShootAni punches it out as a dynamic trigger body,
 * and OnCollisionEnter2D then sorts contacts by tag: a cup landing parents the ball to the cup
 * through intoCup, scrolls World, asks BuildInfinity for another floor, updates the score and cup
 * speed, and runs ComboCheck. Rockets and springs send the ball through FlyAni instead. A floor
 * touch either spends an extra life in fallRevive or ends the run through GameOverAni. The run's
 * score, combo and lives sit in static fields.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The endless ball, GlassBall's twin: punched from cup to cup up the tower BuildInfinity keeps
/// extending, it scores the floor number of each cup it lands in and rides rockets and springs up
/// several floors.
/// </summary>
public class GlassBallInfinity : MonoBehaviour
{
    /// <summary>
    /// Cleared when a shot starts, and set again by a landing or the end of a revive.
    /// ShootBallBasic refuses to shoot while it is false.
    /// </summary>
    public bool canPunch = true;
    public static GlassBallInfinity instance;
    public GameObject[] EffectBar;
    public GameObject TheCup;
    public GameObject World;
    public GameObject Hand;
    public GameObject StarPartical;
    public GameObject LuckyText;
    public GameObject GlassBallImage;
    public GameObject LightImage;
    /// <summary>
    /// The run's score, which is the FloorPoint of the last cup landed in.
    /// </summary>
    public static int gamePoint;
    /// <summary>
    /// Counts combo landings in a row toward the next extra life. It returns to 0 on reaching
    /// Tuner.comboNumber, on a landing without a combo, and after a flight.
    /// </summary>
    public static int comboCount;
    /// <summary>
    /// Copied from the cup at the moment of the shot, so the landing that follows judges the combo
    /// by how the cup stood when the ball left.
    /// </summary>
    public static bool keepCombo;
    public static int extraLife;
    public static int nowCupType;
    public static int nextCupType;
    /// <summary>
    /// True while the ball sits in a cup. It guards shooting, the landing branches and rocket or
    /// spring pickups.
    /// </summary>
    public bool inCup;
    /// <summary>
    /// True from a rocket or spring pickup until the next CupButtom landing.
    /// </summary>
    public bool fly;
    public int howManyCombo;
    public int rocketCount;
    public int balloonCount;
    public float BuildPointY;
    private bool newHigh;
    /// <summary>
    /// The local y of the current cup, recorded on landing. fallRevive uses it to bring the cup
    /// back 200 above that height.
    /// </summary>
    private float heightOfTheCup;

    /// <summary>
    /// The run's statics are reset in Awake, before BuildInfinity.Start plans its gifts from
    /// gamePoint.
    /// </summary>
    private void Awake()
    {
      GlassBallInfinity.instance = this;
      GlassBallInfinity.gamePoint = 0;
      GlassBallInfinity.comboCount = 0;
      GlassBallInfinity.keepCombo = false;
      GlassBallInfinity.extraLife = 0;
      GlassBallInfinity.nowCupType = 0;
      GlassBallInfinity.nextCupType = 0;
    }

    private void Start()
    {
      // Marks the endless mode for the other screens.
      GameScene.isInLevelMode = false;
      EventTrigger shootTrigger = GameScene.instance.ShootButton.GetComponent<EventTrigger>();
      // The earlier entries are cleared so that a press calls only this ball's ShootBallBasic.
      shootTrigger.triggers.Clear();
      EventTrigger.Entry entry = new EventTrigger.Entry();
      entry.eventID = EventTriggerType.PointerDown;
      entry.callback.AddListener(new UnityEngine.Events.UnityAction<BaseEventData>(delegate
      {
        this.ShootBallBasic();
      }));
      shootTrigger.triggers.Add(entry);
      this.Hand.SetActive(false);
      // inCup starts false, so the first cup contact counts as a landing.
      this.inCup = false;
      // The cups built from here on cache their timings, so the speed for score 0 is set first.
      Tuner.instance.CupSpeedInfinity();
      GameScene.instance.NewHighText.GetComponent<Text>().text = "Best: " + TechMgr.Datastore.GameDb.endlessHighestScore.ToString();
      GameScene.instance.NewHighText.SetActive(true);
      GameScene.instance.HeartGroup.SetActive(true);
      // extraLife was reset to 0 in Awake, so this hides the heart and every little heart at the
      // start of a run.
      this.HeartCheck();
      this.StartCoroutine(this.BallBegin());
    }

    public void ShootBallBasic()
    {
      // A shot is ignored unless the ball is in a cup, the run is not over, canPunch is set and no
      // earlier shot is still in the air (changing).
      if (!this.inCup || GameScene.GameOver || (!this.canPunch || GameScene.changing))
        return;
      this.canPunch = false;
      this.StartCoroutine("ShootAni");
    }

    private void OnCollisionEnter2D(Collision2D target)
    {
      // The first cup is handled apart from the others: landing in it does not scroll, build a
      // floor or score. Checking inCup keeps a ball that is already sitting from landing again.
      if (target.transform.tag == "FirstCupButtom" && !this.inCup)
      {
        // A landing cancels the three-second unstick kick started with the shot.
        this.StopCoroutine("stuckBallExit");
        this.canPunch = true;
        // A contact with a different cup takes that cup over. A ball that drops back into the cup
        // it left only gets the lucky text.
        if (this.TheCup != target.transform.parent.transform.gameObject)
        {
          this.TheCup = target.transform.parent.transform.gameObject;
          this.heightOfTheCup = this.TheCup.transform.localPosition.y;
          // The next cup's MovingCup is enabled only once the ball reaches the cup below it.
          if (this.TheCup.GetComponentInParent<FloorData>().nextCup.GetComponent<MovingCup>() != null)
            this.TheCup.GetComponentInParent<FloorData>().nextCup.GetComponent<MovingCup>().enabled = true;
          GlassBallInfinity.nowCupType = this.TheCup.GetComponentInParent<FloorData>().cupType;
          GlassBallInfinity.nextCupType = this.TheCup.GetComponentInParent<FloorData>().nextCup.GetComponentInParent<FloorData>().cupType;
          this.TheCup.GetComponent<PlayerCup>().enabled = true;
          if (this.TheCup.transform.position.x <= this.TheCup.GetComponentInParent<FloorData>().nextCup.transform.position.x)
            this.TheCup.GetComponent<PlayerCup>().toRight = true;
        }
        else if (!GameScene.GameOver)
        {
          GameObject newLuckyText = UnityEngine.Object.Instantiate<GameObject>(this.LuckyText, this.TheCup.transform);
          LeanTween.scale(newLuckyText, Vector3.one, 0.7f).setEase(LeanTweenType.easeOutElastic).setOnComplete(() => LeanTween.textAlpha(newLuckyText.GetComponent<RectTransform>(), 0.0f, 0.2f).setEase(LeanTweenType.easeInOutSine).setOnComplete(() => newLuckyText.SetActive(false)));
        }
        // The cup's colliders are off while the ball sits inside. ShootAni turns them back on when
        // the ball leaves.
        foreach (GameObject cupCollidersCircle in this.TheCup.GetComponent<PlayerCup>().Floor.GetComponent<Floor>().CupCollidersCircle)
          cupCollidersCircle.GetComponent<CircleCollider2D>().enabled = false;
        foreach (GameObject cupCollidersBox in this.TheCup.GetComponent<PlayerCup>().Floor.GetComponent<Floor>().CupCollidersBox)
          cupCollidersBox.GetComponent<BoxCollider2D>().enabled = false;
        // With gravity at zero, the ball stays put in the cup until the next shot sets it to 12.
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
          // TheCup is still the cup that was left here. Leaving a high cup means climbing a double
          // floor, which is two floor heights.
          if (this.TheCup.GetComponent<PlayerCup>().ifHigh && !this.fly)
          {
            // A double floor lifts the view by two floor heights (10.8 = 2 × 5.4).
            LeanTween.moveY(this.World, this.World.transform.position.y - 10.8f, 0.3f).setEase(LeanTweenType.easeInOutSine);
          }
          else
          {
            // After a fly the flight has already scrolled the view to one floor below this cup.
            LeanTween.moveY(this.World, this.World.transform.position.y - 5.4f, 0.3f).setEase(LeanTweenType.easeInOutSine);
            // A landing at the end of a flight breaks any combo.
            if (this.fly)
            {
              GlassBallInfinity.comboCount = 0;
              GlassBallInfinity.keepCombo = false;
              this.fly = false;
            }
          }
          // Marks the cup that was left as stopped. ShootAni's cup animations run only on cups
          // without this flag.
          this.TheCup.GetComponent<PlayerCup>().Stop = true;
          this.TheCup = target.transform.parent.transform.gameObject;
          this.heightOfTheCup = this.TheCup.transform.localPosition.y;
          if (this.TheCup.GetComponentInParent<FloorData>().nextCup.GetComponent<MovingCup>() != null)
            this.TheCup.GetComponentInParent<FloorData>().nextCup.GetComponent<MovingCup>().enabled = true;
          DarkAreaBar.instance.darkDetect();
          foreach (GameObject windZone in BuildInfinity.instance.TheWindZone)
          {
            // Every wind zone lower than one unit above the new cup is switched off.
            if (windZone.transform.position.y < this.TheCup.transform.position.y + 1.0)
              windZone.SetActive(false);
          }
          // The endless tower grows by one floor for each cup reached.
          this.StartCoroutine(BuildInfinity.instance.BuildFloors(1));
          // A high cup gets the larger light, 2.3 against 1.2.
          if (this.TheCup.GetComponent<PlayerCup>().ifHigh)
            LeanTween.scale(this.LightImage, new Vector3(2.3f, 2.3f, 2.3f), 0.5f).setEase(LeanTweenType.easeInOutSine);
          else
            LeanTween.scale(this.LightImage, new Vector3(1.2f, 1.2f, 1.2f), 0.5f).setEase(LeanTweenType.easeInOutSine);
          // A moving cup that is landed in is levelled, its tweens are cancelled and it is
          // stopped, so it holds still under the ball.
          if (this.TheCup.GetComponent<MovingCup>() != null)
          {
            this.TheCup.transform.parent.transform.gameObject.transform.eulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
            LeanTween.cancel(this.TheCup.transform.parent.gameObject);
            LeanTween.cancel(this.TheCup);
            this.TheCup.GetComponent<MovingCup>().Stop = true;
          }
          this.TheCup.GetComponent<PlayerCup>().enabled = true;
          // toRight is set when the next cup lies at or to the right of this one.
          if (this.TheCup.transform.position.x <= this.TheCup.GetComponentInParent<FloorData>().nextCup.transform.position.x)
            this.TheCup.GetComponent<PlayerCup>().toRight = true;
          GlassBallInfinity.nowCupType = this.TheCup.GetComponentInParent<FloorData>().cupType;
          GlassBallInfinity.nextCupType = this.TheCup.GetComponentInParent<FloorData>().nextCup.GetComponentInParent<FloorData>().cupType;
          // The cup's EnableBar is hidden once the cup has been landed in.
          this.TheCup.GetComponent<PlayerCup>().EnableBar.SetActive(false);
          // The score is the number of the floor reached; the cups speed up as it climbs.
          GlassBallInfinity.gamePoint = this.TheCup.GetComponentInParent<FloorData>().FloorPoint;
          GameScene.instance.TopLevelText.GetComponent<Text>().text = "SCORE: " + GlassBallInfinity.gamePoint.ToString();
          Tuner.instance.CupSpeedInfinity();
          // The new-best banner shows at most once per run, the first time the score passes the
          // saved best.
          if (!this.newHigh && GlassBallInfinity.gamePoint > TechMgr.Datastore.GameDb.endlessHighestScore)
          {
            this.newHigh = true;
            GameScene.instance.StartCoroutine(GameScene.instance.ShowNewHigh());
          }
          this.ComboCheck();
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
        if (this.TheCup.GetComponent<PlayerCup>().ifHigh)
        {
          this.TheCup.GetComponent<PlayerCup>().Spring[1].SetActive(false);
          this.TheCup.GetComponent<PlayerCup>().Spring[0].SetActive(true);
        }
        // Random.Range with ints leaves out the top value, so the index runs from 0 to 6 and Ice
        // needs at least seven clips.
        Singleton<GameMgr>.Instance.Audios.PlaySfx(Singleton<GameMgr>.Instance.Audios.Ice[UnityEngine.Random.Range(0, 7)]);
        this.GetComponent<Rigidbody2D>().gravityScale = 0.0f;
        this.inCup = true;
        this.intoCup();
        // Every EffectBar plays its animation on each cup landing.
        foreach (GameObject effect in this.EffectBar)
          this.StartCoroutine(effect.GetComponent<EffectBar>().EffectAni());
      }
      else if (target.transform.tag == "Floor")
      {
        // The vibration and the 20% speed cut happen on every floor touch. Everything after the
        // GameOver check happens only on the first touch, because it sets GameOver.
        Handheld.Vibrate();
        this.StopCoroutine("stuckBallExit");
        this.GetComponent<Rigidbody2D>().velocity = this.GetComponent<Rigidbody2D>().velocity * 0.8f;
        if (GameScene.GameOver)
          return;
        Singleton<GameMgr>.Instance.Audios.PlaySfx(Singleton<GameMgr>.Instance.Audios.TouchFloor);
        GameScene.GameOver = true;
        target.transform.GetComponent<Floor>().CreateRedBar(this.gameObject);
        // An extra life puts the ball back in its cup instead of ending the run.
        if (GlassBallInfinity.extraLife > 0)
        {
          this.StartCoroutine(this.fallRevive());
        }
        else
        {
          // On a final game over, the background and the fade image both turn the same dark grey.
          GameScene.instance.BGPanel.GetComponent<Image>().color = new Color(0.09019608f, 0.09019608f, 0.09019608f);
          GameScene.instance.FadeImage.GetComponent<Image>().color = new Color(0.09019608f, 0.09019608f, 0.09019608f);
          this.StartCoroutine(this.GameOverAni());
        }
      }
      else if (target.transform.tag == "CupEdge")
      {
        // A cup edge only plays a sound and leaves the physics to bounce the ball.
        Singleton<GameMgr>.Instance.Audios.PlaySfx(Singleton<GameMgr>.Instance.Audios.Ice[UnityEngine.Random.Range(0, 7)]);
      }
      else
      {
        // Any other tag is ignored. A Wall collision spawns a star effect that selfDistruct
        // removes after 0.5 s.
        if (!(target.transform.tag == "Wall"))
          return;
        GameObject star = UnityEngine.Object.Instantiate<GameObject>(this.StarPartical, this.transform);
        star.transform.SetParent(star.transform.parent);
        this.StartCoroutine(this.selfDistruct(star));
        Singleton<GameMgr>.Instance.Audios.PlaySfx(Singleton<GameMgr>.Instance.Audios.Ice[UnityEngine.Random.Range(0, 7)]);
      }
    }

    private void OnTriggerEnter2D(Collider2D target)
    {
      // The shot makes the ball a trigger so it passes through the cups on the way up. Crossing an
      // EnableBar makes it solid again so it can land.
      if (target.tag == "EnableBar")
        this.GetComponent<CircleCollider2D>().isTrigger = false;
      // A rocket or a spring is picked up only in flight, one at a time.
      if ((target.tag == "Rocket" || target.tag == "Spring") && !this.inCup && !this.fly && !GameScene.GameOver)
      {
        this.StartCoroutine(this.FlyAni(target.gameObject));
        return;
      }
      if (!(target.tag == "Wall"))
        return;
      // While the ball is a trigger it cannot bounce off walls, so the horizontal speed is
      // mirrored by hand. For example, (4, 10) becomes (-4, 10).
      this.GetComponent<Rigidbody2D>().velocity = new Vector2(-this.GetComponent<Rigidbody2D>().velocity.x, this.GetComponent<Rigidbody2D>().velocity.y);
      GameObject star = UnityEngine.Object.Instantiate<GameObject>(this.StarPartical, this.transform);
      star.transform.SetParent(star.transform.parent);
      this.StartCoroutine(this.selfDistruct(star));
      Singleton<GameMgr>.Instance.Audios.PlaySfx(Singleton<GameMgr>.Instance.Audios.TouchFloor);
    }

    /// <summary>
    /// A landing from a shot made before the cup finished its first round trip is a combo: the
    /// cup flows with the rainbow and the next cup shows a star. Tuner.comboNumber combos in a row
    /// earn an extra life.
    /// </summary>
    private void ComboCheck()
    {
      // The star waiting on the cup just reached is stopped and hidden, whether or not this
      // landing is a combo.
      ComboStar star = this.TheCup.GetComponent<PlayerCup>().TheStarPoint.GetComponentInChildren<ComboStar>();
      if (star != null)
        star.StopStar();
      this.TheCup.GetComponent<PlayerCup>().TheStarPoint.SetActive(false);
      if (GlassBallInfinity.keepCombo)
      {
        ++GlassBallInfinity.comboCount;
        ++this.howManyCombo;
        this.TheCup.GetComponent<PlayerCup>().StartCoroutine(this.TheCup.GetComponent<PlayerCup>().RainbowAni());
        this.TheCup.GetComponentInParent<FloorData>().nextCup.GetComponent<PlayerCup>().TheStarPoint.SetActive(true);
        // With a comboNumber of 5, the fifth combo in a row sets comboCount back to 0 and adds one
        // extra life.
        if (GlassBallInfinity.comboCount >= Tuner.comboNumber)
        {
          GlassBallInfinity.comboCount = 0;
          ++GlassBallInfinity.extraLife;
          // The heart grows to 1.3 and returns once, because a ping-pong loop of 1 means one round
          // trip.
          LeanTween.scale(GameScene.instance.ExtraLifeHeart, new Vector3(1.3f, 1.3f, 1.3f), 0.3f).setEase(LeanTweenType.easeOutSine).setLoopPingPong(1);
        }
      }
      else
        GlassBallInfinity.comboCount = 0;
      this.HeartCheck();
    }

    /// <summary>
    /// The heart shows while an extra life is left, one little heart per life, and the circle
    /// fills toward the next one.
    /// </summary>
    private void HeartCheck()
    {
      // The float casts avoid integer division. For example, 2 of 5 combos fills the circle to 0.4
      // instead of 0.
      GameScene.instance.ExtraLifeCircle.GetComponent<Image>().fillAmount = (float) GlassBallInfinity.comboCount / (float) Tuner.comboNumber;
      GameScene.instance.ExtraLifeHeart.SetActive(GlassBallInfinity.extraLife > 0);
      // Little heart i shows while i is below extraLife, so two lives show hearts 0 and 1. Lives
      // beyond the array's length have no heart.
      for (int index = 0; index < GameScene.instance.ExtraLifeLittleHeart.Length; ++index)
        GameScene.instance.ExtraLifeLittleHeart[index].SetActive(index < GlassBallInfinity.extraLife);
    }

    /// <summary>
    /// A rocket flies the ball Tuner.rocketFloor floors' worth of tower, a spring Tuner.flyFloor.
    /// BuildInfinity builds them one a frame and records in BuildPointY the height of the floor
    /// whose cup it put under the ball; the ball flies there while the view scrolls, then drops
    /// into that cup.
    /// </summary>
    private IEnumerator FlyAni(GameObject item)
    {
        // The rocket and balloon counts are stored with the run in GameOverAni.
        bool isRocket = item.tag == "Rocket";
        this.fly = true;
        if (isRocket)
            ++this.rocketCount;
        else
            ++this.balloonCount;
        this.StopCoroutine("stuckBallExit");
        // The item's collider is switched off so the same item cannot be picked up twice.
        item.GetComponent<CircleCollider2D>().enabled = false;
        // The item's holder rides with the ball until it shrinks away on arrival.
        item.transform.parent.SetParent(this.transform);
        if (isRocket)
            item.GetComponent<Rocket>().StartCoroutine(item.GetComponent<Rocket>().RocketAni());
        // With no velocity, no gravity and no collider, nothing acts on the ball during the
        // flight.
        this.GetComponent<Rigidbody2D>().velocity = (Vector2) new Vector3(0.0f, 0.0f, 0.0f);
        this.GetComponent<Rigidbody2D>().gravityScale = 0.0f;
        this.GetComponent<CircleCollider2D>().enabled = false;
        int floors = isRocket ? Tuner.rocketFloor : Tuner.flyFloor;
        // BuildFloors adds one floor a frame, so the flight waits until cupList has grown by the
        // requested number of floors.
        int builtCount = BuildInfinity.instance.cupList.Count + floors;
        this.StartCoroutine(BuildInfinity.instance.BuildFloors(floors));
        while (BuildInfinity.instance.cupList.Count < builtCount)
            yield return null;
        // The view scrolls so the landing floor ends one floor above where the cup left was; the
        // landing then scrolls the last 5.4.
        float rise = this.BuildPointY - this.TheCup.transform.position.y - 5.4f;
        LeanTween.moveY(this.World, this.World.transform.position.y - rise, 1f).setEase(LeanTweenType.easeInOutSine);
        LeanTween.moveY(this.gameObject, this.BuildPointY - rise + 2f, 1f).setEase(LeanTweenType.easeInOutSine);
        yield return new WaitForSeconds(1f);
        if (isRocket)
            item.GetComponent<Rocket>().shrink();
        else
            item.GetComponent<Spring>().shrink();
        // After the one-second flight, the ball becomes a solid, falling body again and gets a new
        // unstick timer.
        this.GetComponent<CircleCollider2D>().enabled = true;
        this.GetComponent<CircleCollider2D>().isTrigger = false;
        this.GetComponent<Rigidbody2D>().gravityScale = 12f;
        this.StartCoroutine("stuckBallExit");
    }

    /// <summary>
    /// Spends an extra life: the cup the ball was in (fallen, or left before a floor touch) comes
    /// back from above with the ball in it, and play resumes. Started on the PlayerCup when its cup
    /// falls and on the ball when it touches a floor.
    /// </summary>
    public IEnumerator fallRevive()
    {
        // The life is spent and the hearts are updated before any animation plays.
        --GlassBallInfinity.extraLife;
        this.HeartCheck();
        // GameOver stays set during the revive, which blocks shots and floor-touch handling until
        // play resumes.
        GameScene.GameOver = true;
        this.canPunch = false;
        this.StopCoroutine("stuckBallExit");
        this.TheCup.GetComponent<PlayerCup>().Stop = true;
        // With simulated off, physics ignores the ball while it and the cup are animated.
        this.GetComponent<Rigidbody2D>().simulated = false;
        yield return new WaitForSeconds(0.7f);
        this.TheCup.GetComponent<PlayerCup>().stopCup();
        LeanTween.cancel(this.TheCup);
        LeanTween.cancel(this.gameObject);
        this.StartCoroutine(this.TheCup.GetComponent<PlayerCup>().Floor.GetComponent<Floor>().Rebuld());
        // For an edge cup, the fallen flags are cleared.
        if (this.TheCup.GetComponent<PlayerCup>().fallable)
        {
            this.TheCup.GetComponent<PlayerCup>().ifLeftFalled = false;
            this.TheCup.GetComponent<PlayerCup>().ifRightFalled = false;
        }
        // The cup is set upright 200 above its place with the ball in it, then both are hidden at
        // scale zero, tilted, and grow back while the cup drops into place.
        this.TheCup.transform.localPosition = new Vector3(0f, this.heightOfTheCup + 200f, 0f);
        this.TheCup.transform.eulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
        this.inCup = true;
        // intoCup runs while the cup is upright, so the ball is placed straight above the cup
        // before both are tilted together.
        this.intoCup();
        // The integer range gives a tilt from -21 to 19 degrees.
        this.TheCup.transform.eulerAngles = new Vector3(0.0f, 0.0f, UnityEngine.Random.Range(-21, 20));
        this.TheCup.transform.localScale = Vector3.zero;
        this.transform.localScale = Vector3.zero;
        // toRight is worked out again because the cup now stands in a new place.
        if (this.TheCup.transform.position.x <= this.TheCup.GetComponentInParent<FloorData>().nextCup.transform.position.x)
            this.TheCup.GetComponent<PlayerCup>().toRight = true;
        else
            this.TheCup.GetComponent<PlayerCup>().toRight = false;
        yield return new WaitForEndOfFrame();
        Singleton<GameMgr>.Instance.Audios.PlaySfx(Singleton<GameMgr>.Instance.Audios.Revive);
        LeanTween.scale(this.gameObject, Vector3.one, 0.8f).setEase(LeanTweenType.easeOutElastic);
        LeanTween.scale(this.TheCup, Vector3.one, 0.8f).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(0.2f);
        LeanTween.moveY(this.TheCup, this.TheCup.transform.position.y - 2f, 0.5f).setEase(LeanTweenType.easeOutBounce);
        LeanTween.rotateZ(this.TheCup, 0f, 0.5f).setEase(LeanTweenType.easeInOutSine);
        yield return new WaitForSeconds(0.5f);
        this.GetComponent<Rigidbody2D>().simulated = true;
        this.canPunch = true;
        GameScene.GameOver = false;
        this.TheCup.GetComponent<PlayerCup>().startCup();
    }

    /// <summary>
    /// Records the run (the best first, so the session is stored with newHigh set) and shows the
    /// game-over overlay.
    /// </summary>
    public IEnumerator GameOverAni()
    {
        yield return new WaitForEndOfFrame();
        // Only a score strictly above the saved best counts as new, so equalling the best does
        // not.
        if (GlassBallInfinity.gamePoint > TechMgr.Datastore.GameDb.endlessHighestScore)
        {
            TechMgr.Datastore.GameDb.endlessHighestScore = GlassBallInfinity.gamePoint;
            GameScene.instance.saveEndlessData(true, this.howManyCombo, this.rocketCount, this.balloonCount);
        }
        else
        {
            GameScene.instance.saveEndlessData(false, this.howManyCombo, this.rocketCount, this.balloonCount);
        }
        CreateLevelInfinity.instance.RestartLevel();
    }

    private IEnumerator BallBegin()
    {
        yield return new WaitForEndOfFrame();
        // A new run's ball grows in after a 0.8 s pause and is launched upward at 10 to drop into
        // the first cup.
        if (CreateLevelInfinity.ifLevelUpStall)
        {
            yield return new WaitForSeconds(0.8f);
            LeanTween.scale(this.gameObject, Vector3.one, 0.5f).setEase(LeanTweenType.easeOutBack);
            yield return new WaitForSeconds(0.5f);
        }
        else
        {
            // Without the stall, the ball shows at full size at once and simply falls.
            LeanTween.scale(this.gameObject, Vector3.one, 0.0f).setEase(LeanTweenType.easeOutBack);
        }
        yield return new WaitForEndOfFrame();
        this.GetComponent<CircleCollider2D>().enabled = true;
        // A run ended in flight leaves changing set; the new run starts with both flags clear.
        GameScene.GameOver = false;
        // changing is cleared along with GameOver, so a shot made before a run ended cannot block
        // the first shot of the new run.
        GameScene.changing = false;
        if (CreateLevelInfinity.ifLevelUpStall)
        {
            CreateLevelInfinity.ifLevelUpStall = false;
            this.GetComponent<Rigidbody2D>().velocity = (Vector2) new Vector3(0.0f, 10f, 0.0f);
        }
        // The opening drop uses gravity 6, half the 12 used after shots and flights.
        this.GetComponent<Rigidbody2D>().gravityScale = 6f;
    }

    private IEnumerator ShootAni()
    {
        // The timer is started by name because only a coroutine started by name can be stopped
        // with StopCoroutine("stuckBallExit"), which landings, floor touches, pickups and revives
        // rely on.
        this.StartCoroutine("stuckBallExit");
        // changing blocks a second shot until intoCup clears it on the next landing.
        GameScene.changing = true;
        GlassBallInfinity.keepCombo = this.TheCup.GetComponent<PlayerCup>().keepCombo;
        yield return new WaitForEndOfFrame();
        // The colliders of the cup that was left come back on, so the ball can fall back into it
        // and get the lucky text.
        foreach (GameObject cupCollidersCircle in this.TheCup.GetComponent<PlayerCup>().Floor.GetComponent<Floor>().CupCollidersCircle)
            cupCollidersCircle.GetComponent<CircleCollider2D>().enabled = true;
        foreach (GameObject cupCollidersBox in this.TheCup.GetComponent<PlayerCup>().Floor.GetComponent<Floor>().CupCollidersBox)
            cupCollidersBox.GetComponent<BoxCollider2D>().enabled = true;
        this.Hand.SetActive(true);
        // The hand turns to 0 over PunchTime, and the punch sound and smoke come after that wait.
        LeanTween.rotateZ(this.Hand, 0.0f, Tuner.PunchTime).setEase(LeanTweenType.easeInSine);
        yield return new WaitForSeconds(Tuner.PunchTime);
        Singleton<GameMgr>.Instance.Audios.PlaySfx(Singleton<GameMgr>.Instance.Audios.Punch);
        this.Hand.GetComponent<HandSmoke>().CreateSmoke();
        if (!this.TheCup.GetComponent<PlayerCup>().Stop)
        {
            // A cup that is not stopped jolts up 150 and tilts to a random angle from -20 to 20
            // degrees. It drops back 0.1 s after the ball is launched.
            LeanTween.moveLocalY(this.TheCup, this.TheCup.transform.localPosition.y + 150f, 0.1f).setEase(LeanTweenType.easeOutSine);
            LeanTween.rotateZ(this.TheCup, (float) UnityEngine.Random.Range(-20, 21), 0.2f).setEase(LeanTweenType.easeInOutSine);
        }
        this.inCup = false;
        this.GetComponent<CircleCollider2D>().enabled = true;
        // The ball moves up to the tower level and is placed just after its cup's floor in sibling
        // order.
        this.transform.SetParent(this.TheCup.transform.parent.transform.parent);
        this.transform.SetSiblingIndex(this.TheCup.transform.parent.GetSiblingIndex() + 1);
        this.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Dynamic;
        this.GetComponent<CircleCollider2D>().isTrigger = true;
        yield return new WaitForEndOfFrame();
        // A high cup uses highBallForce for both axes. A narrow cup uses narrowBallForce upward
        // but basicBallForce sideways. A tilt adds force × tileAngle / 90 sideways, negative for a
        // left tilt. For example, a basicBallForce of 20 and a tileAngle of 30 give (±6.67, 20).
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
        this.GetComponent<Rigidbody2D>().gravityScale = 12f;
        yield return new WaitForSeconds(0.1f);
        if (!this.TheCup.GetComponent<PlayerCup>().Stop)
            LeanTween.moveLocalY(this.TheCup, this.TheCup.transform.localPosition.y - 150f, 0.6f).setEase(LeanTweenType.easeOutBounce);
        yield return new WaitForSeconds(0.1f);
        // The cup goes back to its own tilt angle, or to level if it is not tilted.
        if (!this.TheCup.GetComponent<PlayerCup>().Stop)
        {
            if (this.TheCup.GetComponent<PlayerCup>().ifTilt)
            {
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
        // The hand slides out to x 20, then is hidden, turned back to -90 and moved 10 to the
        // left, ready for the next punch to turn it from -90 to 0.
        LeanTween.moveX(this.Hand, 20f, 0.3f).setEase(LeanTweenType.easeInExpo).setOnComplete(() =>
        {
            this.Hand.SetActive(false);
            LeanTween.rotateZ(this.Hand, -90f, 0.0f);
            this.Hand.transform.Translate(-10f, 0.0f, 0.0f);
        });
    }

    private IEnumerator stuckBallExit()
    {
      yield return new WaitForSeconds(3f);
      // If the ball is still loose three seconds after a shot, it is kicked up and toward the
      // middle: (15, 15) from the left half and (-15, 15) from the right.
      if (this.transform.position.x < 0.0)
        this.GetComponent<Rigidbody2D>().velocity = (Vector2) new Vector3(15f, 15f, 0.0f);
      else
        this.GetComponent<Rigidbody2D>().velocity = (Vector2) new Vector3(-15f, 15f, 0.0f);
    }

    public void intoCup()
    {
      // Clearing changing here lets the next shot through.
      GameScene.changing = false;
      this.GetComponent<Rigidbody2D>().angularVelocity = 0.0f;
      // The ball sits 1.7 above a narrow cup, 1.3 above a high one and 0.7 above the rest. A z of
      // -1 keeps it in front of the cup.
      if (this.TheCup.GetComponent<PlayerCup>().ifNarrow)
        this.transform.position = new Vector3(this.TheCup.transform.position.x, this.TheCup.transform.position.y + 1.7f, -1f);
      else if (this.TheCup.GetComponent<PlayerCup>().ifHigh)
        this.transform.position = new Vector3(this.TheCup.transform.position.x, this.TheCup.transform.position.y + 1.3f, -1f);
      else
        this.transform.position = new Vector3(this.TheCup.transform.position.x, this.TheCup.transform.position.y + 0.7f, -1f);
      // Parented to the cup and made static with its collider off, the ball moves with the cup
      // until ShootAni frees it.
      this.transform.SetParent(this.TheCup.transform);
      this.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Static;
      this.GetComponent<CircleCollider2D>().enabled = false;
    }

    private IEnumerator selfDistruct(GameObject star)
    {
      // The star effect is removed half a second after it is spawned.
      yield return new WaitForSeconds(0.5f);
      UnityEngine.Object.Destroy(star);
    }
}
