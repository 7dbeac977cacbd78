using UnityEngine;

/// <summary>
/// On the top cup of a level. GlassBall calls StartAni when the ball lands in it; the win is
/// counted toward the win streak (a win after a loss on its level starts it again at 1), a boss
/// cup's cocktail is unlocked, and after a short bounce the game moves on through
/// CreateLevel.createLevel. createLevel must wait for the bounce: GlassBall saves the win for the
/// current GameLevel right after StartAni returns, and createLevel advances GameLevel.
/// </summary>
public class TopAni : MonoBehaviour
{
    public int CocktailType;

    public void StartAni()
    {
        // 1 marks the cocktail as won but not yet revealed in the collection (2 once revealed).
        // The very first cocktail is introduced by the bartender (pop-up 1), whose close goes on
        // with createLevel.
        bool firstCocktail = false;
        if (Tuner.instance.LevelList[TechMgr.Datastore.GameDb.GameLevel].isBoss && TechMgr.Datastore.GameDb.LiqueurOpen[CocktailType] == 0)
        {
            firstCocktail = System.Array.TrueForAll(TechMgr.Datastore.GameDb.LiqueurOpen, open => open == 0);
            TechMgr.Datastore.GameDb.LiqueurOpen[CocktailType] = 1;
        }
        GameScene.straightWinNumber = GameScene.oneStageAnyliticsAttempNumber > 0 ? 1 : GameScene.straightWinNumber + 1;

        LeanTween.scale(gameObject, new Vector3(1.2f, 1.2f, 1.2f), 0.2f).setEase(LeanTweenType.easeOutSine).setOnComplete(() =>
        {
            LeanTween.scale(gameObject, Vector3.one, 0.6f).setEase(LeanTweenType.easeOutBounce).setOnComplete(() =>
            {
                if (firstCocktail)
                    NoBlurCanvus.instance.StartCoroutine(NoBlurCanvus.instance.openJohnOrFB(1));
                else
                    CreateLevel.instance.createLevel();
            });
        });
    }
}
