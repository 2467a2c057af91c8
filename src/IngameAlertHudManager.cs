/*
 * Shows short colored alert texts on the UI camera, each of which pops in from a larger scale and
 * fades out. The manager is a lazily created singleton loaded from a Resources prefab, and Init
 * runs before first use. ShowAlert reuses pooled text meshes through a counter and stacks them
 * vertically. When the most recently shown alert finishes fading, the counter resets, so the next
 * alerts start reusing the pool from its first entry.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

public class IngameAlertHudManager : MonoBehaviour {

	public GameObject m_mainObj;
	public tk2dCameraAnchor m_cameraAnchor;
	
	public GameObject m_alertTextPrefabs;
	
	private tk2dTextMesh m_alertTextPrefabTextMesh;

	private tk2dTextMesh m_alertLastUsed;

	public int m_alertTextPoolNumber = 6;
	
	private List<tk2dTextMesh> m_alertTextList;
	
	private int m_alertListCounter;

	public tk2dBaseSprite m_overlay;
	private Color m_overlayDefaultColor;

	/// <summary>
	/// These are the text colors for the error, warning and message alert types. Each channel is
	/// written as a 0 to 255 value divided by 255.
	/// </summary>
	private Color m_alertErrorColor = new Color(238f/255f, 2f/255f, 2f/255f, 255f/255f);
	private Color m_alertWarningColor = new Color(247f/255f, 249f/255f, 46f/255f, 255f/255f);
	private Color m_alertMessageColor = new Color(59f/255f, 238f/255f, 2f/255f, 255f/255f);	

	private static IngameAlertHudManager m_instance;
	
	private static string UI_MANAGER = "Prefabs/Manager/IngameAlertHudManager";
	private static string UI_MANAGER_NAME = "IngameAlertHudManager";
	private static float UI_CAMERA_DEPTH = BankUIManager.BANK_UI_CAMERA_DEPTH;
	
	/// <summary>
	/// On first access, the prefab is instantiated from Resources, renamed and initialized, and is
	/// kept across scene loads.
	/// </summary>
	public static IngameAlertHudManager Instance
	{
		get
		{
			if (m_instance == null)
			
			{
				m_instance = ((GameObject)Instantiate(Resources.Load(UI_MANAGER))).GetComponent<IngameAlertHudManager>();
				m_instance.name = UI_MANAGER_NAME;
				m_instance.Init();
				DontDestroyOnLoad(m_instance);
			}
			return m_instance;
		}
	}
	
	/// <summary>
	/// Attaches the camera anchor to the object named UICamera and places the HUD at that camera's
	/// z plus the bank UI depth, so the alerts sit in front of the UI.
	/// </summary>
	private void ResetPosition()
	{
		Camera uiCamera = GameObject.Find("UICamera").GetComponent<Camera>();
		
		if( uiCamera != null )
		{
			m_cameraAnchor.AnchorCamera = uiCamera;
			
			m_mainObj.transform.SetZ ( uiCamera.transform.position.z + UI_CAMERA_DEPTH );
		}
	}
	
	/// <summary>
	/// Must run before ShowAlert because it creates the pool list and caches the prefab's text
	/// mesh, whose color and scale each alert resets to.
	/// </summary>
	public void Init()
	{	
		m_overlayDefaultColor = m_overlay.color;

		m_alertTextList = new List<tk2dTextMesh>();
		
		m_alertListCounter = 0;

		m_alertTextPrefabTextMesh = m_alertTextPrefabs.GetComponent<tk2dTextMesh>();

		ResetPosition();
	}
	
	/// <summary>
	/// Re-runs the camera lookup and placement without touching the pool or the counter.
	/// </summary>
	public void Restart()
	{
		ResetPosition();
	}

	public void ShowAlert(string text, InGameAlertType type)
	{
		tk2dTextMesh textUsed = null;
		tk2dBaseSprite textOverlay = null;
		
		// The counter points at the next pool slot. Slots below Count are reused, and a new copy
		// is made only when every existing slot is in use.
		if (m_alertListCounter < m_alertTextList.Count)
		{
			textUsed = m_alertTextList[m_alertListCounter];
			
			textUsed.gameObject.SetActive(true);
		}
		else
		{
			GameObject go = (GameObject) Instantiate(m_alertTextPrefabs,Vector3.zero,Quaternion.identity);
			// The copy is parented next to the prefab so it shares the prefab's anchored parent.
			go.transform.parent = m_alertTextPrefabs.transform.parent;

			textUsed = go.GetComponent<tk2dTextMesh>();

			go.transform.localPosition = Vector3.zero;
			
			m_alertTextList.Add(textUsed);
		}
		
		textOverlay = textUsed.GetComponent<tk2dUISpriteAdv>().m_baseSprite;
		m_alertListCounter++;

		m_alertLastUsed = textUsed;

		textUsed.gameObject.SetActive(true);
		// The prefab color is restored first, so a type missing from the switch keeps the default
		// text color.
		textUsed.color = m_alertTextPrefabTextMesh.color;
		
		switch (type)
		{
			case InGameAlertType.ERROR:
				textUsed.color = m_alertErrorColor;
				break;
			case InGameAlertType.MESSAGE:
				textUsed.color = m_alertMessageColor;
				break;
			case InGameAlertType.WARNING:
				textUsed.color = m_alertWarningColor;
				break;
		}

		Color destColor = textUsed.color;
		destColor.a = 0f;
		
		// Just a simple 0.2f numbers to make the alert effect feels different
		// The effect is scaling then back the text to it's actual scale
		DOTween.To( 
			                   ()=> textUsed.scale, 
			                   x=> textUsed.scale = x, 
			                   m_alertTextPrefabTextMesh.scale * 1.1f, 
			                   0.2f 
			                   ).From();
		
		// The color will fade for one second after a delay of two seconds, then the 
		//	action is completed
		DOTween.To( 
			                 ()=> textUsed.color, 
			                 x=> textUsed.color = x, 
			                 destColor, 
			                 1f 
			                 ).SetDelay(2f)
			.OnComplete( 
			            ()=> 
			            {
							OnAlertTextTweenColorCompleted(textUsed, textOverlay);
				} 
			            );
		
		Color overlayDestColor = Color.white;
		overlayDestColor.a = 0f;
		// The effect needed only after the alert text stay for a while
		DOTween.To ( 
			           ()=> textOverlay.color, 
			           x=> textOverlay.color = x, 
			           overlayDestColor, 
			           1f ).SetDelay(2f);

		Utils.Settk2dTextMesh(textUsed, text);

		// Entries are stacked by counter distance, so older alerts sit higher. With three active,
		// entry 0 is at y 5.4, entry 1 at 3.6 and entry 2 at 1.8.
		for (int i = 0; i < m_alertListCounter; i++)
		{
			m_alertTextList[i].transform.SetLocalY( (m_alertListCounter - i) * 1.8f );
		}
	}
	
	/// <summary>
	/// Runs when an alert's fade ends. It hides the text and restores the overlay color that was
	/// captured in Init.
	/// </summary>
	private void OnAlertTextTweenColorCompleted(tk2dTextMesh text, tk2dBaseSprite overlay)
	{
		text.gameObject.SetActive(false);
		
		overlay.color = m_overlayDefaultColor;

		// Only the most recently shown alert resets the pool counter, so earlier alerts that
		// finish first leave the counter unchanged.
		if ( m_alertLastUsed != null 
			&& text != null 
			&& text.Equals(m_alertLastUsed)
			)
		{
			m_alertListCounter = 0;
			m_alertLastUsed = null;
		}
	}
	
}
