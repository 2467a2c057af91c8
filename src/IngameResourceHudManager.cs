/*
 * Keeps the in-level counts of blue gems, shields and enemy waves and shows them as HUD text. Gem
 * and shield changes count the text up or down from the last stored value to the new one, while
 * the stored field takes the new value at once. The getters therefore return the target value even
 * while the text is still counting. The add and subtract methods clamp gems and shields at zero,
 * and gem changes also refresh the build panel. Restart re-anchors the HUD and zeroes the counts.
 */
using UnityEngine;

public class IngameResourceHudManager : MonoBehaviour
{
	public GameObject m_mainObj;
	public tk2dCameraAnchor m_cameraAnchor;

    public tk2dUISpriteAdv m_blueGemSpriteAdv;
    public tk2dUISpriteAdv m_defendShieldSpriteAdv;
    public tk2dUISpriteAdv m_troopSpriteAdv;

    /// <summary>
    /// Each field holds the last value asked for, which is the starting point of the next tween.
    /// </summary>
    private int m_blueGemNumber = 0;
    private int m_shieldNumber = 0;

    private int m_enemyWaveNumber = 0;
    private int m_enemyMaxWaveNumber = 0;

	//----------- Singleton Method -------------------
	#region SINGLETON METHOD
	private static string UI_MANAGER = "Prefabs/Manager/IngameResourceHudManager";
	private static string UI_MANAGER_NAME = "IngameResourceHudManager";
	private static float UI_CAMERA_DEPTH = BankUIManager.BANK_UI_CAMERA_DEPTH;

	private static IngameResourceHudManager m_instance = null;
    private float m_tweenNumberDuration = 0.3f;

	public static IngameResourceHudManager Instance
	{
		get
		{
			if (m_instance == null)
			{
				m_instance = ((GameObject)GameObject.Instantiate(Resources.Load(UI_MANAGER))).GetComponent<IngameResourceHudManager>();
                m_instance.name = UI_MANAGER_NAME;
				m_instance.Init();
				DontDestroyOnLoad(m_instance);
			}
			return m_instance;
		}
	}
	#endregion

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
	}
	
	public void Restart()
	{
		ResetPosition();
		ResetAllToZero();
	}

    private void ResetAllToZero()
    {
        // Sets the text to 0 without a tween, so the next tween starts from a matching display.
        tk2dEx.Settk2dNumberTweenInitInt(m_blueGemSpriteAdv.m_text, 0);
        tk2dEx.Settk2dNumberTweenInitInt(m_defendShieldSpriteAdv.m_text, 0);

        m_blueGemNumber = m_shieldNumber = m_enemyWaveNumber = m_enemyMaxWaveNumber = 0;
    }

    public void SetBlueGemNumberByTween(int number)
    {
        // The tween starts from the old stored value, so the stored value is updated only after it
        // is passed in.
        tk2dEx.Settk2dNumberTweenInt(m_blueGemSpriteAdv.m_text, m_blueGemNumber, number, m_tweenNumberDuration);
        m_blueGemNumber = number;
    }

    public void SetShieldNumberByTween(int number)
    {
        tk2dEx.Settk2dNumberTweenInt(m_defendShieldSpriteAdv.m_text, m_shieldNumber, number, m_tweenNumberDuration);
        m_shieldNumber = number;
    }

    public void SetEnemyWaveNumber(int currentWave, int maxWave)
    {
        m_enemyWaveNumber = currentWave;
        m_enemyMaxWaveNumber = maxWave;

        // With wave 3 of 10 the text reads "3/10".
        m_troopSpriteAdv.m_text.text = m_enemyWaveNumber + "/" + m_enemyMaxWaveNumber;
    }

    public void AddSubtractBlueGemNumberByTween(int number)
    {
        // Example: 30 gems plus -50 gives -20, which is clamped to 0, so the text counts from 30
        // down to 0.
        int resultValue = m_blueGemNumber + number;

        if (resultValue < 0)
        {
            resultValue = 0;
        }

        SetBlueGemNumberByTween(resultValue);

        // Refreshes the build panel after the gem count changes.
        MonoSingleton<BuildPanelManager>.Instance.Refresh();
    }

    public void AddSubtractShieldNumberByTween(int number)
    {
        int resultValue = m_shieldNumber + number;

        if (resultValue < 0)
        {
            resultValue = 0;
        }

        SetShieldNumberByTween(resultValue);
    }

    public void AddSubtractEnemyWaveNumber(int number)
    {
        // Unlike gems and shields, the wave count is not clamped and can go below zero or above
        // the maximum.
        int resultValue = m_enemyWaveNumber + number;

        SetEnemyWaveNumber(resultValue, m_enemyMaxWaveNumber);
    }

    public int GetBlueGemNumber()
    {
        return m_blueGemNumber;
    }

    public int GetShieldNumber()
    {
        return m_shieldNumber;
    }

    public int GetEnemyWaveNumber()
    {
        // Returns the waves still to come, not the current wave: a maximum of 10 with current wave
        // 3 gives 7.
        return m_enemyMaxWaveNumber - m_enemyWaveNumber;
    }
}
