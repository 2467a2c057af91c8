/*
 * Shows the end-of-level result: a victory or failed title, up to three earned stars, and up to
 * three reward icons with counters. After OpenPop, SetProperty fills the title, the rewards and
 * the star level. When the popup finishes appearing, the stars animate one after another and then
 * the reward counters count up in turn. Only after the last counter can the replay and continue
 * buttons be clicked and the optional callback run. Each button closes the popup, runs its action
 * or loads a default scene, and sends an analytics event.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Analytics;

public class PopupGameResult : Popup.PopupMain
{
    public tk2dBaseSprite m_titleSprite;
    public tk2dUIItem m_replayButton;
    public tk2dUIItem m_continueButton;
    /// <summary>
    /// Optional actions set by SetButtonClickListener; when null, the buttons fall back to
    /// reloading the scene or loading the main menu.
    /// </summary>
    protected System.Action OnReplayButtonClickedDelegate;
    protected System.Action OnContinueButtonClickedDelegate;

    // Rewards Object
    public tk2dTextMesh m_reward1Text,
                        m_reward2Text,
                        m_reward3Text;
    public tk2dBaseSprite   m_reward1Sprite,
                            m_reward2Sprite,
                            m_reward3Sprite;
    /// <summary>
    /// Built in Init from the three reward sprite fields, so ShowGameRewards can reach a sprite by
    /// index 0 to 2.
    /// </summary>
    protected tk2dBaseSprite[] m_rewardSpriteLists;
    /// <summary>
    /// Quantities the counters tween up to, one per slot, filled by ShowGameRewards. A slot that is
    /// not filled keeps its earlier value, which is 0 on first use.
    /// </summary>
    protected int[] m_rewardValues;

    // Star levels Object
    public tk2dBaseSprite   m_star1,
                            m_star2,
                            m_star3;
    protected MapLevelStarAchievement m_starLevel;

    // Tween Object
    private Action onRewardInfoFinishedTween = null;
    /// <summary>
    /// Each star tween and each reward counter lasts this many seconds, and the counters are also
    /// spaced by it.
    /// </summary>
    private float tweenDuration = 0.5f;
    private float scaleMultiply = 1.5f;

    // Sprites skin
    protected string m_starOnSpriteName = "starbig01";
    protected string m_starOffSpriteName = "starbig02";

    public override void Init()
    {
        base.Init();
        
        // Hiding the inherited close button leaves replay and continue as the only ways out of the
        // result.
        m_closeButton.gameObject.SetActive(false);

        m_rewardSpriteLists = new tk2dBaseSprite[3];
        m_rewardValues = new int[3];

        m_rewardSpriteLists[0] = m_reward1Sprite;
        m_rewardSpriteLists[1] = m_reward2Sprite;
        m_rewardSpriteLists[2] = m_reward3Sprite;

        m_replayButton.OnClick += OnClickedReplayButtonListener;
        m_continueButton.OnClick += OnClickedContinueButtonListener;
    }

    public override void ReadyThePop()
    {
        base.ReadyThePop();

        // The buttons stay unclickable until OnAllAnimationCompleted enables them, and the
        // counters restart from 0 each time the popup is readied.
        SetButtonEnabled(false);
        tk2dEx.Settk2dNumberTweenInitInt(m_reward1Text, 0);
        tk2dEx.Settk2dNumberTweenInitInt(m_reward2Text, 0);
        tk2dEx.Settk2dNumberTweenInitInt(m_reward3Text, 0);
        // PopupSystem.OpenPop calls ReadyThePop even when it only queues the popup, so the game is
        // paused from the moment this popup is requested; TerminatePop undoes it.
        GameController.Instance.Pause(true);
    }

    public override void TerminatePop()
    {
        base.TerminatePop();
        GameController.Instance.Pause(false);
    }

    public void SetProperty(GameResult result, MapLevelStarAchievement starLevel, List<GameReward> gameRewards, Action onRewardInfoShown = null)
    {
        SetResult(result);
        // All stars start gray, and each one lights only when its own tween starts.
        SetStarAchievement(MapLevelStarAchievement.NONE);
        // This must be set before ShowGameRewards, which takes the number of rewards to show from
        // it.
        m_starLevel = starLevel;
        this.onRewardInfoFinishedTween = onRewardInfoShown;

        ShowGameRewards(gameRewards);
    }

    public override void OnAppearingDone()
    {
        base.OnAppearingDone();
        // Starting here ties the star and reward animation to the end of the popup's appearance,
        // not to SetProperty.
        PlayStarAchievementAnimation(m_starLevel);
    }

    /// <summary>
    /// Shows as many rewards as the stored star level allows (1, 2 or 3, and 0 for any other
    /// level), capped by the list length. For example, STAR_3 with a two-item list logs a warning,
    /// shows two icons at x -5 and 5 and hides the third. A null list changes nothing.
    /// </summary>
    public void ShowGameRewards(List<GameReward> gameRewards)
    {
        if(gameRewards == null) return;

        int numOfRewards = GetNumberOfRewards();

        // check current numOfRewards is more than current max is equal to 3
        if(numOfRewards > gameRewards.Count)
        {
            Debug.LogWarning("Current number of rewards is more than max of rewards");
            numOfRewards = gameRewards.Count;
        }

        for(int i = 0; i < numOfRewards; ++i)
        {
            GameReward reward = gameRewards[i];
            // The reward's Id selects a data row whose sprite name becomes the icon, and the
            // quantity is kept for the later counter tween.
            Google2u.GameRewardTypeRow rewardRowData = DataManager.GetGameRewardTypeByID(reward.Id);

            SetRewardSpriteAt(i, rewardRowData._SpriteName);
            m_rewardValues[i] = reward.Quantity;
            DebugManager.Log("Gained {0}", reward.ToString());
        }

        RepositionRewards(numOfRewards);
    }

    /// <summary>
    /// Centres the shown icons on x 0, 10 local units apart, and hides the unused ones. A count of
    /// 0 matches no case, so positions and visibility stay as they were.
    /// </summary>
    private void RepositionRewards(int totalRewards)
    {
        switch(totalRewards)
        {
            case 1:
            {
                m_reward1Sprite.transform.SetLocalX(0);
                m_reward1Sprite.gameObject.SetActive(true);
                m_reward2Sprite.gameObject.SetActive(false);
                m_reward3Sprite.gameObject.SetActive(false);
            }
            break;
            
            case 2:
            {
                m_reward1Sprite.transform.SetLocalX(-5);
                m_reward2Sprite.transform.SetLocalX(5);
                m_reward1Sprite.gameObject.SetActive(true);
                m_reward2Sprite.gameObject.SetActive(true);
                m_reward3Sprite.gameObject.SetActive(false);
            }
            break;

            case 3:
            {
                m_reward1Sprite.transform.SetLocalX(-10);
                m_reward2Sprite.transform.SetLocalX(0);
                m_reward3Sprite.transform.SetLocalX(10);
                m_reward1Sprite.gameObject.SetActive(true);
                m_reward2Sprite.gameObject.SetActive(true);
                m_reward3Sprite.gameObject.SetActive(true);
            }
            break;
        }
    }

    protected int GetNumberOfRewards()
    {
        switch(m_starLevel)
        {
            case MapLevelStarAchievement.STAR_1:
                return 1;
            case MapLevelStarAchievement.STAR_2:
                return 2;
            case MapLevelStarAchievement.STAR_3:
                return 3;
        }

        return 0;
    }

    protected void SetRewardSpriteAt(int index, string spriteName)
    {
        m_rewardSpriteLists[index].SetSprite(spriteName);
    }

    protected void SetResult(GameResult result)
    {
        switch(result)
        {
            case GameResult.WIN:
            {
                m_titleSprite.SetSprite("title_victory");
                break;
            }

            case GameResult.LOSE:
            default:
            {
                m_titleSprite.SetSprite("title_failed");
                break;   
            }
        }
    }

    /// <summary>
    /// The final else covers STAR_1 and any value not tested above, lighting only the first star.
    /// </summary>
    protected void SetStarAchievement(MapLevelStarAchievement starLevel)
    {
        if(starLevel == MapLevelStarAchievement.NONE) // set all gray
        {
            m_star1.SetSprite(m_starOffSpriteName);
            m_star2.SetSprite(m_starOffSpriteName);
            m_star3.SetSprite(m_starOffSpriteName);
        }
        else if(starLevel == MapLevelStarAchievement.STAR_2) // set 2 colored
        {
            m_star1.SetSprite(m_starOnSpriteName);
            m_star2.SetSprite(m_starOnSpriteName);
            m_star3.SetSprite(m_starOffSpriteName);
        }
        else if(starLevel == MapLevelStarAchievement.STAR_3) // set 3 colored
        {
            m_star1.SetSprite(m_starOnSpriteName);
            m_star2.SetSprite(m_starOnSpriteName);
            m_star3.SetSprite(m_starOnSpriteName);
        }
        else // set 1 colored
        {
            m_star1.SetSprite(m_starOnSpriteName);
            m_star2.SetSprite(m_starOffSpriteName);
            m_star3.SetSprite(m_starOffSpriteName);
        }
    }

    /// <summary>
    /// With NONE the callback runs and the buttons are enabled at once, skipping both the star
    /// tweens and the counters, so the counters stay at 0.
    /// </summary>
    protected void PlayStarAchievementAnimation(MapLevelStarAchievement starLevel)
    {
        if(starLevel == MapLevelStarAchievement.NONE)
        {
            OnAllAnimationCompleted();
            return;
        }

        // Tween Star
        var starTweenSequence = DOTween.Sequence();
        starTweenSequence.SetUpdate(true); // Tween no effect of timeScale (Working incase of game pause)
        starTweenSequence.OnComplete(()=>
        {
            PlayRewardAchievementAnimation();
            return;
        });

        SetStarAnimationSequence(starTweenSequence, starLevel);
        starTweenSequence.Play();
    }

    /// <summary>
    /// Appends one scale tween per earned star. The STAR_2 and STAR_3 cases first recurse into the
    /// level below, so the tweens land in the order star 1, 2, 3. For example, STAR_3 gives three
    /// 0.5 s tweens back to back, which is 1.5 s before the counters start.
    /// </summary>
    private void SetStarAnimationSequence(Sequence tweenSequence, MapLevelStarAchievement starLevel)
    {
        switch(starLevel)
        {
            case MapLevelStarAchievement.STAR_3: // will let star 2 and star 1 call too.
            {
                SetStarAnimationSequence(tweenSequence, MapLevelStarAchievement.STAR_2);

                // From() runs the tween from a scale of scaleMultiply on each axis back to the
                // star's current scale, ignoring time scale like its sequence. OnStart swaps in
                // the lit sprite as that star's turn begins.
                Tween starTween = DOTween.To(()=> this.m_star3.scale, 
                                             x=> this.m_star3.scale = x,
                                             Vector3.one * this.scaleMultiply, this.tweenDuration)
                                         .SetUpdate(true)
                                         .OnStart(()=> 
                                         {
                                             OnStarAchievementAnimationStart(this.m_star3, this.m_starOnSpriteName);
                                             return;
                                         }).From();
                tweenSequence.Append(starTween);
            }
            break;

            case MapLevelStarAchievement.STAR_2: // will let star 1 call too.
            {
                SetStarAnimationSequence(tweenSequence, MapLevelStarAchievement.STAR_1);
                
                Tween starTween = DOTween.To(()=> this.m_star2.scale, 
                                             x=> this.m_star2.scale = x,
                                             Vector3.one * this.scaleMultiply, this.tweenDuration)
                                         .SetUpdate(true)
                                         .OnStart(()=> 
                                         {
                                             OnStarAchievementAnimationStart(this.m_star2, this.m_starOnSpriteName);
                                             return;
                                         }).From();
                tweenSequence.Append(starTween);
            }
            break;

            case MapLevelStarAchievement.STAR_1:
            {
                Tween starTween = DOTween.To(()=> this.m_star1.scale, 
                                             x=> this.m_star1.scale = x,
                                             Vector3.one * this.scaleMultiply, this.tweenDuration)
                                         .SetUpdate(true)
                                         .OnStart(()=> 
                                         {
                                             OnStarAchievementAnimationStart(this.m_star1, this.m_starOnSpriteName);
                                             return;
                                         }).From();
                tweenSequence.Append(starTween);
            }
            break;

            case MapLevelStarAchievement.NONE:
            {
                // Nothing happen
            }
            break;
        }
    }

    private void OnStarAchievementAnimationStart(tk2dBaseSprite starSprite, string starSpriteName)
    {
        starSprite.SetSprite(starSpriteName);
    }

    /// <summary>
    /// Counts the three texts up from 0 one after another, with the offset argument at 0, 0.5 and
    /// 1.0 for the default duration. All three slots tween whatever the reward count, and only the
    /// third passes OnAllAnimationCompleted.
    /// </summary>
    protected void PlayRewardAchievementAnimation()
    {
        float offset = 0;

        // Play reward 1
        tk2dEx.Settk2dNumberTweenInt(m_reward1Text, 0, m_rewardValues[0], tweenDuration, 0);
        offset += tweenDuration;

        // Play reward 2
        tk2dEx.Settk2dNumberTweenInt(m_reward2Text, 0, m_rewardValues[1], tweenDuration, offset);
        offset += tweenDuration;

        // Play reward 3, play done then set button enabled again.
        tk2dEx.Settk2dNumberTweenInt(m_reward3Text, 0, m_rewardValues[2], tweenDuration, offset, OnAllAnimationCompleted);
    }

    /// <summary>
    /// Reached from the third counter, or directly when no star was earned. The callback runs
    /// before the buttons become clickable.
    /// </summary>
    protected void OnAllAnimationCompleted()
    {
        if(onRewardInfoFinishedTween != null)
        {
            onRewardInfoFinishedTween();
        }

        SetButtonEnabled(true);
    }

    protected void SetButtonEnabled(bool v)
    {
        m_replayButton.GetComponent<Collider>().enabled = v;
        m_continueButton.GetComponent<Collider>().enabled = v;
    }

    /// <summary>
    /// Closes the popup, then runs the replay action or, when none is set, asks for a scene reload.
    /// The analytics event is sent afterwards, with values read at that moment.
    /// </summary>
    protected void OnClickedReplayButtonListener()
    {
        CloseThePop();

        if(OnReplayButtonClickedDelegate != null)
        {
            OnReplayButtonClickedDelegate();
        }
        else
        {
            GameController.LoadScene(GameScene.RELOAD);
        }

        string eventName = "replayClearedLevel";
        Dictionary<string, object> customEventDictionary = new Dictionary<string, object>();
        customEventDictionary.Add("level", (int)GameController.SelectedGameMapLevel);
        // Difficulty is reported as the enum's integer value plus one. Each boost field becomes 1
        // when its level value is above 0, and 0 otherwise.
        customEventDictionary.Add("difficulty", (int)GameController.SelectedMapDifficulty + 1);
        customEventDictionary.Add("isBoostHeroPower", LevelController.Instance.levelConfiguration.LevelBoostHeroPower > 0 ? 1 : 0);
        customEventDictionary.Add("isBoostHeroPoint", LevelController.Instance.levelConfiguration.LevelBoostHeroPoint > 0 ? 1 : 0);
        Analytics.CustomEvent(eventName, customEventDictionary);
    }

    /// <summary>
    /// Same order as replay: close, then the continue action or the main menu as the default, then
    /// a continueToNextLevel event with the same fields.
    /// </summary>
    protected void OnClickedContinueButtonListener()
    {
        CloseThePop();

        if(OnContinueButtonClickedDelegate != null)
        {
            OnContinueButtonClickedDelegate();
        }
        else
        {
            GameController.LoadScene(GameScene.MAIN_MENU);
        }

        string eventName = "continueToNextLevel";
        Dictionary<string, object> customEventDictionary = new Dictionary<string, object>();
        customEventDictionary.Add("level", (int)GameController.SelectedGameMapLevel);
        customEventDictionary.Add("difficulty", (int)GameController.SelectedMapDifficulty + 1);
        customEventDictionary.Add("isBoostHeroPower", LevelController.Instance.levelConfiguration.LevelBoostHeroPower > 0 ? 1 : 0);
        customEventDictionary.Add("isBoostHeroPoint", LevelController.Instance.levelConfiguration.LevelBoostHeroPoint > 0 ? 1 : 0);
        Analytics.CustomEvent(eventName, customEventDictionary);
    }

    /// <summary>
    /// Either argument may be null to keep that button's default scene load, and each call replaces
    /// both actions.
    /// </summary>
    public void SetButtonClickListener(System.Action replayButton, System.Action continueButton)
    {
        OnReplayButtonClickedDelegate = replayButton;
        OnContinueButtonClickedDelegate = continueButton;
    }
}
