using UnityEngine;
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine.Analytics;

public class IngameBoosterHudManager : MonoBehaviour
{
	public GameObject m_mainObj;
	public tk2dCameraAnchor m_cameraAnchor;

	public tk2dUIItemAdv m_boomSpriteAdv;
	public tk2dUIItemAdv m_powerSerumSpriteAdv;
	public tk2dUIItemAdv m_blueGemSpriteAdv;

	public Action<GameItemBooster> OnClickBoosterDelegate;

	private bool isActivated = false;
	private GameItemBooster lastActivatedBoosterItem;

	private ActiveSkill m_boosterBombSkill;

	//----------- Singleton Method -------------------
	#region SINGLETON METHOD
	private static string UI_MANAGER = "Prefabs/Manager/IngameBoosterHudManager";
	private static string UI_MANAGER_NAME = "IngameBoosterHudManager";
	private static float UI_CAMERA_DEPTH = BankUIManager.BANK_UI_CAMERA_DEPTH;

    private const float BOOSTER_BOMB_DROP_DURATION = 1;

	private static IngameBoosterHudManager m_instance = null;

	public static IngameBoosterHudManager Instance
	{
		get
		{
			if (m_instance == null)
			{
				m_instance = ((GameObject)GameObject.Instantiate(Resources.Load(UI_MANAGER))).GetComponent<IngameBoosterHudManager>();
                m_instance.name = UI_MANAGER_NAME;
				m_instance.Init();
				DontDestroyOnLoad(m_instance);
			}
			return m_instance;
		}
	}
	#endregion

	public bool IsActivated
	{
		get { return isActivated; }
		set 
		{ 
			isActivated = value;

            if (!isActivated){
                ResetAllBoostersToggle();
            }
		}
	}

	private void ResetPosition()
	{
		Camera uiCamera = GameObject.Find("UICamera").GetComponent<Camera>();
		if (uiCamera != null)
		{
			m_cameraAnchor.AnchorCamera = uiCamera;
			m_mainObj.transform.SetZ(uiCamera.transform.position.z + UI_CAMERA_DEPTH);
		}
	}

    public void Init()
    {
        ResetPosition();

        m_boomSpriteAdv.m_uiItem.OnClick += OnClickedBombBooster;
        m_powerSerumSpriteAdv.m_uiItem.OnClick += OnClickedPowerSerumBooster;
        m_blueGemSpriteAdv.m_uiItem.OnClick += OnClickedBluegemBooster;

        Google2u.ActiveSkillLibraryRow skillData = DataManager.GetActiveSkillByID(Google2u.ActiveSkillLibrary.rowIds.BOOSTER_BOMB);
        m_boosterBombSkill = FactoryController.GetActiveSkill(skillData);
    }
	
	public void Restart()
	{
		ResetPosition();

		RefreshAllBoostersNumber();
        RefreshAllState();
	}

    public void RefreshAllState()
    {
        SetBombButtonVisibility(true);
    }

	public void RefreshAllBoostersNumber()
	{
		int bombNumber = GameSaveSystem.Instance.BoosterInventoryInfo.BOMB.Number;
		int powerSerumNumber = GameSaveSystem.Instance.BoosterInventoryInfo.POWER_SERUM.Number;
        int gemNumber = GameSaveSystem.Instance.BoosterInventoryInfo.GEM.Number;
		
		m_boomSpriteAdv.SetText(bombNumber.ToString());
        m_powerSerumSpriteAdv.SetText(powerSerumNumber.ToString());
        m_blueGemSpriteAdv.SetText(gemNumber.ToString());
	}

	public void RefreshBoosterNumberByType(GameItemBooster boosterItemType)
	{
        int boosterNumber = 0;

        switch (boosterItemType)
        {
            case GameItemBooster.BOMB:
                boosterNumber = GameSaveSystem.Instance.BoosterInventoryInfo.BOMB.Number;
                m_boomSpriteAdv.SetText(boosterNumber.ToString());
                break;
            case GameItemBooster.POWER_SERUM:
                boosterNumber = GameSaveSystem.Instance.BoosterInventoryInfo.POWER_SERUM.Number;
                m_powerSerumSpriteAdv.SetText(boosterNumber.ToString());
                break;
            case GameItemBooster.GEM:
                boosterNumber = GameSaveSystem.Instance.BoosterInventoryInfo.GEM.Number;
                m_blueGemSpriteAdv.SetText(boosterNumber.ToString());
                break;
        }
	}

    public bool CheckAndConsumeBoosterByType(GameItemBooster boosterItemType)
    {
        bool consumed = GameSaveSystem.Instance.BoosterInventoryInfo.AddBoosterType(boosterItemType, -1);

        if (consumed) {
            RefreshBoosterNumberByType(boosterItemType);
        }

        return consumed;
    }

    protected void PlayItemSpriteAnim(tk2dBaseSprite itemSprite)
    {
        float animTime = 0.5f;

        float scaleValue = 1.2f;

        itemSprite.transform.localScale = Vector3.one;
        itemSprite.transform.DOScale(Vector3.one * scaleValue, animTime).From();    
    }

    private void ResetAllBoostersToggle()
    {
        m_boomSpriteAdv.IsToggled = false;
        m_powerSerumSpriteAdv.IsToggled = false;
        m_blueGemSpriteAdv.IsToggled = false;
    }

    public void ApplyBoosterEffectByType(GameItemBooster boosterItem, Vector3 boosterLocation)
    {
        switch (boosterItem)
        {
            case GameItemBooster.BOMB:

                GameObject boosterBombGO = ObjectPoolManager.Instance.GetObjectByName<GameObject>("BoosterBomb", true);

                if (boosterBombGO != null)
                {
                    boosterBombGO.transform.position = boosterLocation;

                    var dropLocation = boosterBombGO.transform.position;
                    dropLocation.y += 20;

                    AOEDetector.DetectionType detectionType = AOEDetector.GetDetectionTypeByAOETypeID(m_boosterBombSkill.TypeOfAOE);
                    float explosionSize = m_boosterBombSkill.AOERange;
                    int finalDamage = (int)m_boosterBombSkill.DamageRate;
                    string onDetectPrefabName = m_boosterBombSkill.OnDetectPrefabName;

                    boosterBombGO.transform.DOMove(dropLocation, BOOSTER_BOMB_DROP_DURATION, false).SetEase(Ease.InCubic).OnComplete(delegate() {
                        OnBombExploding(boosterBombGO, detectionType, explosionSize, finalDamage, onDetectPrefabName);
                    }).From();
                }
  
                break;
            default:
                ApplyBoosterEffectByType(boosterItem);
                break;
        }
    }

    public void ApplyBoosterEffectByType(GameItemBooster boosterItem)
    {
        switch (boosterItem)
        {
            case GameItemBooster.POWER_SERUM:
                
                break;
            case GameItemBooster.GEM:
                IngameResourceHudManager.Instance.AddSubtractBlueGemNumberByTween(100);
                break;
        }
    }

	private void OnClickedBombBooster()
	{
        lastActivatedBoosterItem = GameItemBooster.BOMB;

        if (GameSaveSystem.Instance.BoosterInventoryInfo.IsConsumable(lastActivatedBoosterItem))
        {
            m_boomSpriteAdv.IsToggled = !m_boomSpriteAdv.IsToggled;
            IsActivated = m_boomSpriteAdv.IsToggled;

            if (IsActivated)
            {
                if (OnClickBoosterDelegate != null)
                {
                    OnClickBoosterDelegate(lastActivatedBoosterItem);
                }

#if UNITY_EDITOR || UNITY_IOS
                string eventName = "activeBoosterBomb";

                Dictionary<string, object> eventValues = new Dictionary<string, object>();
                eventValues["level"] = (int)GameController.SelectedGameMapLevel;
                eventValues["difficulty"] = (int)GameController.SelectedMapDifficulty + 1;
                eventValues["isBoostHeroPower"] = LevelController.Instance.levelConfiguration.LevelBoostHeroPower > 0 ? 1 : 0;
                eventValues["isBoostHeroPoint"] = LevelController.Instance.levelConfiguration.LevelBoostHeroPoint > 0 ? 1 : 0;

                Analytics.CustomEvent(eventName, eventValues);
#endif
            }
            else
            {
#if UNITY_EDITOR || UNITY_IOS
                string eventName = "deactiveBoosterBomb";

                Dictionary<string, object> eventValues = new Dictionary<string, object>();
                eventValues["level"] = (int)GameController.SelectedGameMapLevel;
                eventValues["difficulty"] = (int)GameController.SelectedMapDifficulty + 1;
                eventValues["isBoostHeroPower"] = LevelController.Instance.levelConfiguration.LevelBoostHeroPower > 0 ? 1 : 0;
                eventValues["isBoostHeroPoint"] = LevelController.Instance.levelConfiguration.LevelBoostHeroPoint > 0 ? 1 : 0;

                Analytics.CustomEvent(eventName, eventValues);
#endif
            }
        }
        else
        {
            IsActivated = false;
            PlayItemSpriteAnim(m_boomSpriteAdv.m_baseSprite);

            string errorNoti = string.Format(StringTable.GetString((int)Google2u.ErrorType.NOT_ENOUGH_BOOSTER), DataManager.GetBoosterItemByID(Google2u.BoosterItemLibrary.rowIds.ITEM_1)._Name);
            IngameAlertHudManager.Instance.ShowAlert(errorNoti, InGameAlertType.ERROR);
        }
	}

    public void ConsumeBoosterBombAt(Vector2 bombLocation)
    {
        if (IsActivated && lastActivatedBoosterItem == GameItemBooster.BOMB)
        {
            // Consume booster
            if (CheckAndConsumeBoosterByType(lastActivatedBoosterItem))
            {
                ApplyBoosterEffectByType(lastActivatedBoosterItem, bombLocation);
            }   
        }
    }

    public void SetBombButtonVisibility(bool show)
    {
        m_boomSpriteAdv.Show = show;
    }

    #region BOMB DETECT METHODS
    private void OnBombExploding(GameObject boosterBombGO, AOEDetector.DetectionType detectionType, float explodeSize, int explodeDamage, string onDetectPrefabName)
    {
        AOEDetector detector = ActiveSkillBase.GetAOEDetector();

        if (detector != null)
        {
            // Detection
            switch (detectionType)
            {
                case AOEDetector.DetectionType.Oval:
                    detector.InstantOvalDetectionAt(boosterBombGO.transform.GetXY(), explodeSize, explodeDamage, false, false, onDetectPrefabName, OnBombExploded);
                        break;
                case AOEDetector.DetectionType.Circle:
                    detector.InstantCircleDetectionAt(boosterBombGO.transform.GetXY(), explodeSize, explodeDamage, false, false, onDetectPrefabName, OnBombExploded);
                        break;
                case AOEDetector.DetectionType.Rectangle:
                    detector.InstantRectangleDetectionAt(boosterBombGO.transform.GetXY(), Vector2.one * explodeSize, Vector2.zero, explodeDamage, false, false, onDetectPrefabName, OnBombExploded);
                        break;
            }
        }

        // Remove object
        ObjectPoolManager.Instance.RemoveObject(boosterBombGO);
    }

    private void OnBombExploded(params object[] args)
    {
        if (args.Length != (int)AOEDetector.ArgumentIndex.Length)
        {
            DebugManager.Error("Function \"OnBombExploded\" arguments length is not correct");
            return;
        }

        GameObject[] detectedList = (GameObject[])args[(int)AOEDetector.ArgumentIndex.DetectedObjects];
        float totalDamage = (float)args[(int)AOEDetector.ArgumentIndex.TotalDamage];
        bool isCritical = (bool)args[(int)AOEDetector.ArgumentIndex.IsCritical];
        bool isEffectTriggered = (bool)args[(int)AOEDetector.ArgumentIndex.IsEffectTriggered];

        DetectionHandler(detectedList, totalDamage, isCritical, isEffectTriggered);


        // Count villains that were hit
        int villainCount = 0;
        int villainKilled = 0;
        foreach (GameObject go in detectedList)
        {
            Actor actor = ActorColliderController.GetActorByActorBody(go);

            if (actor != null && actor.team == TeamType.Villain)
            {
                villainCount++;

                if (actor.stats.CurrentHP <= 0)
                {
                    villainKilled++;
                }
            }
        }
        DebugManager.Log("Booster bomb hits "+villainCount+" villains, and killed "+villainKilled+" villains");  

#if UNITY_EDITOR || UNITY_IOS
        string eventName = "useBoosterBomb";

        Dictionary<string, object> eventValues = new Dictionary<string, object>();
        eventValues["level"] = (int)GameController.SelectedGameMapLevel;
        eventValues["difficulty"] = (int)GameController.SelectedMapDifficulty + 1;
        eventValues["isBoostHeroPower"] = LevelController.Instance.levelConfiguration.LevelBoostHeroPower > 0 ? 1 : 0;
        eventValues["isBoostHeroPoint"] = LevelController.Instance.levelConfiguration.LevelBoostHeroPoint > 0 ? 1 : 0;
        eventValues["hitNumberOfVillains"] = villainCount;
        eventValues["killedNumberOfVillains"] = villainKilled;
        
        Analytics.CustomEvent(eventName, eventValues);
#endif
    }

    private void DetectionHandler(GameObject[] detectedList, float damage, bool isCritical, bool isEffectTriggered)
    {
        Actor caster = null;

        for (int i = 0; i < detectedList.Length; i++)
        {
            GameObject detectedObject = detectedList[i];
            Actor target = ActorColliderController.GetActorByActorBody(detectedObject);

            if (target != null && target.team == TeamType.Villain)
            {
                target.HitBy(caster, m_boosterBombSkill, damage, isCritical, isEffectTriggered);
            }
        }
    }
    #endregion

    #region SERUM & GEM METHODS
    private void OnClickedPowerSerumBooster()
    {
        lastActivatedBoosterItem = GameItemBooster.POWER_SERUM;

        PlayItemSpriteAnim(m_powerSerumSpriteAdv.m_baseSprite);

        // Consume booster
        if (CheckAndConsumeBoosterByType(lastActivatedBoosterItem))
        {
            ApplyBoosterEffectByType(lastActivatedBoosterItem);

            if (OnClickBoosterDelegate != null)
            {
                OnClickBoosterDelegate(lastActivatedBoosterItem);
            }
        }
        else
        {
            string errorNoti = string.Format(StringTable.GetString((int)Google2u.ErrorType.NOT_ENOUGH_BOOSTER), DataManager.GetBoosterItemByID(Google2u.BoosterItemLibrary.rowIds.ITEM_2)._Name);
            IngameAlertHudManager.Instance.ShowAlert(errorNoti, InGameAlertType.ERROR);
        }
    }

    private void OnClickedBluegemBooster()
    {
        lastActivatedBoosterItem = GameItemBooster.GEM;

        PlayItemSpriteAnim(m_blueGemSpriteAdv.m_baseSprite);

        // Consume booster
        if (CheckAndConsumeBoosterByType(lastActivatedBoosterItem))
        {
            ApplyBoosterEffectByType(lastActivatedBoosterItem);

            if (OnClickBoosterDelegate != null)
            {
                OnClickBoosterDelegate(lastActivatedBoosterItem);
            }
        }
        else
        {
            string errorNoti = string.Format(StringTable.GetString((int)Google2u.ErrorType.NOT_ENOUGH_BOOSTER), DataManager.GetBoosterItemByID(Google2u.BoosterItemLibrary.rowIds.ITEM_3)._Name);
            IngameAlertHudManager.Instance.ShowAlert(errorNoti, InGameAlertType.ERROR);
        }
    }
    #endregion

}
