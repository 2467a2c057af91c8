/*
 * Switches the main-menu scene between the title menu (heroes, menu items, background,
 * press-to-start text) and the level-selection view by tweening each element between paired anchor
 * transforms. mTransition holds the current state. Start picks the entry state and
 * SwitchUITransition toggles it, and each then calls UpdateMainMenuTransition, which runs the
 * matching fade methods and shows or hides the bank UI, the input receiver, the scroll area and
 * the user-id text. The element and anchor arrays are read by shared index, so each anchor array
 * must be at least as long as its element array.
 */
using UnityEngine;

using DG.Tweening;

using Popup; //POPUP

public class MainMenuUITransitionController : MonoBehaviour
{
	// hero
	public tk2dBaseSprite[] m_heroes;
	public Transform[] m_heroesInPoint;
	public Transform[] m_heroesOutPoint;
	public Transform[] m_heroesInOutPoint;

	// menu
	public Transform[] m_menu;
	public Transform[] m_menuInPoint;
	public Transform[] m_menuOutPoint;

	public Transform[] m_level;
	public Transform[] m_levelInPoint;
	public Transform[] m_levelOutPoint;

	public LevelSelectionScrollableArea m_levelScrollableArea;

	// common
	public tk2dTextMesh m_pressToStartText;

	public tk2dUIItem _mainMenuInputReceiver;

	public tk2dBaseSprite m_mainBg;

	/// <summary>
	/// Defaults to opening on level selection; Start replaces it with DIRECTI_MENU when the
	/// previous scene was the load scene.
	/// </summary>
	private MainMenuTransition mTransition = MainMenuTransition.DIRECT_LEVEL;

	public tk2dTextMesh m_uniqueUserId;

	void Start()
	{
		if(GameController.GetPreviousScene == GameScene.LOAD_SCENE)
		{
			mTransition = MainMenuTransition.DIRECTI_MENU;
		}

		UpdateMainMenuTransition();
	}

	/// <summary>
	/// On the first launch the toggle is skipped: the LEVEL_1 EASY battle is loaded and the flag is
	/// cleared. Otherwise menu states flip to MENU_TO_LEVEL and level states flip to LEVEL_TO_MENU
	/// before the view updates.
	/// </summary>
	private void SwitchUITransition()
	{		
		if (GameSaveSystem.Instance.GameSettings.FIRST_TIME_LAUNCH)
		{
			Debug.Log("First time launch");
			GameController.SetGameBattleProperty(GameMapLevel.LEVEL_1, MapLevelDifficulty.EASY);
			GameController.LoadScene(GameScene.GAME_BATTLE, true);
			GameSaveSystem.Instance.GameSettings.SetFirstTimeLaunch(false);
			return;
		}

		switch(mTransition)
		{
			case MainMenuTransition.DIRECTI_MENU:
			case MainMenuTransition.LEVEL_TO_MENU:
				mTransition = MainMenuTransition.MENU_TO_LEVEL;
				break;
			case MainMenuTransition.MENU_TO_LEVEL:
			case MainMenuTransition.DIRECT_LEVEL:
				mTransition = MainMenuTransition.LEVEL_TO_MENU;
				break;
		}

		UpdateMainMenuTransition();
	}
	
	private void SwitchToMainMenuUI()
	{
		mTransition = MainMenuTransition.LEVEL_TO_MENU;
		UpdateMainMenuTransition();
	}

	#region Transition
	/// <summary>
	/// The DIRECT states pass a multiplier of 0 to the outgoing group's fade-out, so that group
	/// jumps to its end position while the incoming group still animates. The TO states animate
	/// both groups.
	/// </summary>
	private void UpdateMainMenuTransition()
	{
		switch(mTransition)
		{
			case MainMenuTransition.LEVEL_TO_MENU:
				m_levelScrollableArea.RestoreScrollValue();
				m_levelScrollableArea.gameObject.SetActive(false);

				OnFadeOutLevel();
				OnFadeInMenu();

				BankUIManager.Instance.FadeIn();
				m_pressToStartText.gameObject.SetActive(true);
				_mainMenuInputReceiver.enabled = true;
				m_uniqueUserId.gameObject.SetActive(false);
				break;
			case MainMenuTransition.DIRECTI_MENU:
				OnFadeOutLevel(0.0f);
				OnFadeInMenu();

				BankUIManager.Instance.FadeIn();
				m_pressToStartText.gameObject.SetActive(true);
				_mainMenuInputReceiver.enabled = true;
				m_uniqueUserId.gameObject.SetActive(false);
				break;
			case MainMenuTransition.MENU_TO_LEVEL:
				m_levelScrollableArea.gameObject.SetActive(true);
				m_levelScrollableArea.RestoreScrollValue();

				OnFadeOutMenu();
				OnFadeInLevel();

				BankUIManager.Instance.FadeOut();
				m_pressToStartText.gameObject.SetActive(false);
				_mainMenuInputReceiver.enabled = false;
				m_uniqueUserId.gameObject.SetActive(true);

				// The id text is recomputed each time level selection is shown.
				GenerateUniqueId();
				break;
			case MainMenuTransition.DIRECT_LEVEL:
				OnFadeOutMenu(0.0f);
				OnFadeInLevel();

				BankUIManager.Instance.FadeOut();
				m_pressToStartText.gameObject.SetActive(false);
				_mainMenuInputReceiver.enabled = false;
				m_uniqueUserId.gameObject.SetActive(true);

				GenerateUniqueId();

				break;
		}
	}

	/// <summary>
	/// Text is set only for a signed-in game-services user with three stars on LEVEL_15 HARD,
	/// LEVEL_12 NORMAL and LEVEL_13 HARD. It is the hash of the key joined with the identifier,
	/// then a colon and the identifier. In every other case, including an empty identifier, the
	/// text is cleared.
	/// </summary>
	private void GenerateUniqueId()
	{
		string hashKey = string.Empty;
		string email = string.Empty;
		if(NPBinding.GameServices.IsAvailable() && NPBinding.GameServices.LocalUser.IsAuthenticated)
		{
			MapLevelStarAchievement level15Hard = GameUtils.GetLevelStarByLevelNumber(GameMapLevel.LEVEL_15, MapLevelDifficulty.HARD);
			MapLevelStarAchievement level12Normal = GameUtils.GetLevelStarByLevelNumber(GameMapLevel.LEVEL_12, MapLevelDifficulty.NORMAL);
			MapLevelStarAchievement level13Hard = GameUtils.GetLevelStarByLevelNumber(GameMapLevel.LEVEL_13, MapLevelDifficulty.HARD);
			if(level15Hard == MapLevelStarAchievement.STAR_3 && level12Normal == MapLevelStarAchievement.STAR_3 && level13Hard == MapLevelStarAchievement.STAR_3)
			{
				hashKey = "super-defenders-full-stars";
			
				// The user identifier is cached in PlayerPrefs under "email" and read back on
				// later visits while the same user is signed in.
				if(PlayerPrefs.HasKey("email") && PlayerPrefs.GetString("email").Length > 0 && PlayerPrefs.GetString("email") == NPBinding.GameServices.LocalUser.Identifier)
				{
					email = PlayerPrefs.GetString("email");
				}
				else
				{
					// A missing, empty or different cached value is replaced by the current
					// identifier and saved at once.
					email = NPBinding.GameServices.LocalUser.Identifier;


					PlayerPrefs.SetString("email",NPBinding.GameServices.LocalUser.Identifier);
					PlayerPrefs.Save();
				}

				hashKey = hashKey + "-" + email;
			}
		}

		if(email.Length > 0)
		{
			m_uniqueUserId.text = GameUtils.GetStringSha256Hash(hashKey)+":"+email;
		}
		else
		{
			m_uniqueUserId.text = string.Empty;
		}
	}

	/// <summary>
	/// Snaps the sprite to fromTr_ and kills its running transform and sprite tweens, so a new fade
	/// cannot fight an unfinished one. Ordinary entries move to toTr_ over 0.2 s times mul_. The
	/// last entry stays in place: it starts at 3x scale and transparent black, then eases to 1x and
	/// white over 0.3 s times mul_. Unlike PlayFadeOut, the delay here is not scaled by mul_.
	/// </summary>
	private void PlayFadeIn(tk2dBaseSprite sprite_, Transform fromTr_, Transform toTr_, float mul_, float delay_, bool isLastEntry_)
	{
		sprite_.transform.SetLocalXY(fromTr_.localPosition.x, fromTr_.localPosition.y);
		
		sprite_.transform.DOKill();
		sprite_.DOKill();
		if(!isLastEntry_)
		{
			sprite_.transform.DOLocalMove(toTr_.transform.localPosition, 0.2f * mul_).SetDelay(delay_);
		}
		else
		{
			sprite_.scale = Vector3.one * 3.0f;
			sprite_.color = new Color(0.0f,0.0f,0.0f,0.0f);
			DOTween.To(()=> sprite_.scale, x=> sprite_.scale = x, Vector3.one, 0.3f * mul_).SetDelay(delay_).SetEase(Ease.OutSine);
			DOTween.To(()=> sprite_.color, x=> sprite_.color = x, Color.white, 0.3f * mul_).SetDelay(delay_).SetEase(Ease.OutSine);
		}
	}

	/// <summary>
	/// Mirror of PlayFadeIn; the last entry grows to 3x and fades out with a bounce ease. The delay
	/// scales with the multiplier, so a zero multiplier stays instant.
	/// </summary>
	private void PlayFadeOut(tk2dBaseSprite sprite_, Transform fromTr_, Transform toTr_, float mul_, float delay_, bool isLastEntry_)
	{
		sprite_.transform.SetLocalXY(fromTr_.localPosition.x, fromTr_.localPosition.y);
		
		sprite_.transform.DOKill();
		sprite_.DOKill();
		if(!isLastEntry_)
		{
			sprite_.transform.DOLocalMove(toTr_.transform.localPosition, 0.3f * mul_).SetDelay(delay_ * mul_);
		}
		else
		{
			sprite_.scale = Vector3.one;
			sprite_.color = Color.white;
			DOTween.To(()=> sprite_.scale, x=> sprite_.scale = x, Vector3.one * 3.0f, 0.3f * mul_).SetDelay(delay_ * mul_).SetEase(Ease.OutBounce);
			DOTween.To(()=> sprite_.color, x=> sprite_.color = x, new Color(0.0f,0.0f,0.0f,0.0f), 0.3f * mul_).SetDelay(delay_ * mul_).SetEase(Ease.OutBounce);
		}
	}

	#region PUBLIC
	/// <summary>
	/// Heroes are staggered by 0.1 s per index. With four heroes the delays are 0, 0.1, 0.2 and 0.3
	/// s, and the fourth hero gets the scale and color effect. An entry is skipped when its out
	/// point is null.
	/// </summary>
	private void OnFadeInMenu(float mul=1.0f)
	{
		//hero
		for(int i = 0; i < m_heroes.Length; i++)
		{
			if(m_heroesOutPoint[i] == null)
				continue;

			bool isLastEntry = (i == m_heroes.Length-1);
			PlayFadeIn(m_heroes[i], 
				m_heroesInPoint[i], 
				m_heroesOutPoint[i], 
				mul,
				i * 0.1f,
				isLastEntry);
		}

		//menu
		for(int i = 0; i < m_menu.Length; i++)
		{
			if(m_menuOutPoint[i] == null)
				continue;

			// Menu items snap to their out point, then slide to their in point.
			m_menu[i].SetLocalXY(m_menuOutPoint[i].localPosition.x, m_menuOutPoint[i].localPosition.y);
			
			m_menu[i].DOKill();

			m_menu[i].DOLocalMove(m_menuInPoint[i].localPosition, 0.3f * mul);
		}


		// The background starts at 1.8x and fully transparent, then settles at 1x and opaque over
		// 0.3 s times mul.
		m_mainBg.scale = Vector3.one * 1.8f;
		Color c = Color.white;
		c.a = 0.0f;
		m_mainBg.color = c;
		DOTween.To(()=> m_mainBg.scale, x=> m_mainBg.scale = x, Vector3.one, 0.3f * mul).SetEase(Ease.OutCubic);
		DOTween.To(()=> m_mainBg.color, x=> m_mainBg.color = x, Color.white, 0.3f * mul).SetEase(Ease.OutCubic);

	}

	/// <summary>
	/// An entry is skipped when its in point is null; every other hero fades from its out point
	/// toward its in-out point, with the same 0.1 s stagger scaled by mul.
	/// </summary>
	private void OnFadeOutMenu(float mul = 1.0f)
	{
		//hero
		for(int i = 0; i < m_heroes.Length; i++)
		{
			if(m_heroesInPoint[i] == null)
				continue;

			bool isLastEntry = (i == m_heroes.Length-1);

			PlayFadeOut(m_heroes[i], 
				m_heroesOutPoint[i], 
				m_heroesInOutPoint[i], 
				mul,
				i * 0.1f,
				isLastEntry);
		}

		//menu
		for(int i = 0; i < m_menu.Length; i++)
		{
			if(m_menuInPoint[i] == null)
				continue;

			m_menu[i].SetLocalXY(m_menuInPoint[i].localPosition.x ,m_menuInPoint[i].localPosition.y);
			
			m_menu[i].DOKill();
			m_menu[i].DOLocalMove(m_menuOutPoint[i].localPosition, 0.3f * mul);
		}

		m_mainBg.scale = Vector3.one;
		Color c = Color.white;
		c.a = 0.0f;
		m_mainBg.color = Color.white;
		// Scale stays at 1x; only the alpha eases from opaque to transparent.
		DOTween.To(()=> m_mainBg.scale, x=> m_mainBg.scale = x, Vector3.one, 0.3f * mul).SetEase(Ease.InCubic);
		DOTween.To(()=> m_mainBg.color, x=> m_mainBg.color = x, c, 0.3f * mul).SetEase(Ease.InCubic);
	}

	/// <summary>
	/// Level elements snap to their out point, then slide to their in point; an entry is skipped
	/// when its out point is null.
	/// </summary>
	private void OnFadeInLevel(float mul=1.0f)
	{
		//level
		for(int i = 0; i < m_level.Length; i++)
		{
			if(m_levelOutPoint[i] == null)
				continue;

			m_level[i].SetLocalXY(m_levelOutPoint[i].localPosition.x, m_levelOutPoint[i].localPosition.y);
			
			m_level[i].DOKill();
			m_level[i].DOLocalMove(m_levelInPoint[i].localPosition, 0.3f * mul);
		}
	}

	/// <summary>
	/// Reverse of OnFadeInLevel: elements snap to their in point and slide out, and an entry is
	/// skipped when its in point is null.
	/// </summary>
	private void OnFadeOutLevel(float mul = 1.0f)
	{
		//level
		for(int i = 0; i < m_level.Length; i++)
		{
			if(m_levelInPoint[i] == null)
				continue;

			m_level[i].SetLocalXY(m_levelInPoint[i].localPosition.x, m_levelInPoint[i].localPosition.y);
			
			m_level[i].DOKill();
			m_level[i].DOLocalMove(m_levelOutPoint[i].localPosition, 0.3f * mul);
		}
	}
	#endregion

	#endregion 
}
