using UnityEngine;

namespace Popup
{
	/// <summary>
	/// Popup system main entity.
	/// Popup system is a center manager for popup window control.
	/// </summary>
	public class PopupSystem
	{
		/// <summary>
		/// Instance of class.
		/// </summary>
		private static PopupSystem m_instance = null;

		/// <summary>
		/// The UI camera is looked up by this tag on every depth query; a scene without a tagged
		/// object gives popups depth 0.
		/// </summary>
		private const string POP_CAMERA_TAG = "UICamera";
		/// <summary>
		/// Offset added to the UI camera's z so popups sit in front of it, e.g. a camera at z = -10
		/// gives popups a local z of -5.
		/// </summary>
		private const float POPUP_CAMERA_DEPTH = 5.0f;

		private const string POPUP_PREFAB_MANAGER = "Prefabs/Popup/PopupPrefabManager";
		private string POPUP_SYSTEM_NAME = "PopupSystem";

		/// <summary>
		/// The popup prefab manager.
		/// </summary>
		protected Popup.PopupPrefabManager m_popupPrefabManager;

		/// <summary>
		/// Whether a popup is currently running.
		/// </summary>
		protected bool m_popUpRunning = false;			

		/// <summary>
		/// The list of popup stacked.
		/// </summary>
		protected System.Collections.Generic.List<IPopupBase> m_popList;

		#region [ end point ]

		/// <summary>
		/// Gets the manager of the popup prefab.
		/// </summary>
		/// <value>The popup prefab manager.</value>
		protected Popup.PopupPrefabManager PrefabManager
		{
			get
			{
				if(m_popupPrefabManager == null)
				{
					// Reuses a manager already in the scene before instantiating the global
					// prefab, so only one manager object exists.
					m_popupPrefabManager = (Popup.PopupPrefabManager) GameObject.FindObjectOfType(typeof(Popup.PopupPrefabManager));
					if(m_popupPrefabManager == null)
					{
						GameObject managerObject = GameObject.Instantiate(GlobalPrefabManager.Instance.GetGlobalPrefabByType(GlobalPrefabManager.PrefabType.POPUP_SYSTEM));
						m_popupPrefabManager = managerObject.GetComponent<Popup.PopupPrefabManager>();
					}

					// Renames the manager whether it was found or newly created.
					m_popupPrefabManager.name = POPUP_SYSTEM_NAME;
				}

				return m_popupPrefabManager;
			}
		}

		/// <summary>
		/// Gets the instance of popup system.
		/// </summary>
		/// <value>The instance.</value>
		public static PopupSystem Instance
		{
			get
			{
				if(m_instance == null)
				{
					// Lazily created plain object; it is never reset, so the list survives scene
					// loads while the manager it points to may not.
					m_instance = new PopupSystem();
				}

				return m_instance;
			}
		}

		#endregion

		#region [ services ]

		/// <summary>
		/// Constructor.
		/// </summary>
		public PopupSystem()
		{
			Init();
		}

		/// <summary>
		/// Init mother class.
		/// </summary>
		protected void Init()
		{
			m_popList = new System.Collections.Generic.List<IPopupBase>() ;
		}

		/// <summary>
		/// Check pop stack list.
		/// </summary>
		/// <returns><c>true</c>, if pop stack was hased, <c>false</c> otherwise.</returns>
		public bool HasPopStack()
		{
			return m_popList.Count > 0;
		}

		/// <summary>
		/// Check to has pop appear.
		/// </summary>
		/// <returns><c>true</c>, if pop appear was hased, <c>false</c> otherwise.</returns>
		public bool HasAnyPopAppear()
		{
			// Only reports true when some stacked popup is active; a queued but unopened popup
			// does not count.
			for(int i = 0; i < m_popList.Count; ++i)
			{
				if(m_popList[i].IsActive())
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Terminates all pop.
		/// </summary>
		public void TerminateAllPop()
		{
			for(int i = m_popList.Count - 1; i >= 0; --i)
			{
				// The list is not cleared here; each popup's close path removes it, so the walk runs
				// from the end to reach every one.
				m_popList[i].CloseThePopImmediately();
			}
		}

		/// <summary>
		/// Closes first popup.
		/// </summary>
		public void CloseFirstPopUp()
		{
			// Index 0 is the popup currently on screen; queued popups follow it.
			if(m_popList.Count > 0 && m_popList[0].IsActive())
			{
				m_popList[0].CloseThePop();
			}
		}
		
		/// <summary>
		/// Open the pop.
		/// Should not use the class popup base at popup object prefab
		/// need to use the popup class instance of prefab
		/// </summary>
		/// <param name="type">Type.</param>
		public PopupBase OpenPop(PopupType type, PopupInsertWindowStyle insertStyle = PopupInsertWindowStyle.QUEUE, PopupAnimWindowStyle animStyle = PopupAnimWindowStyle.FROM_TOP)
		{
			// The returned popup is reparented under the manager and placed at the UI camera depth
			// before it is readied.
			PopupBase thePopup = PrefabManager.GetPopupBaseByType(type);
			thePopup.transform.parent = PrefabManager.transform;
			thePopup.transform.localPosition = new Vector3(0, 0, GetPopupDepthFromUICamera());
			
			thePopup.SetPopupAnimWindowStyle(animStyle);
			thePopup.ReadyThePop();

			switch(insertStyle)
			{
				case PopupInsertWindowStyle.DIRECT:
				{
					// DIRECT hides the visible popup and puts the new one in front at index 0, so
					// the hidden one reopens after it closes.
					if(HasAnyPopAppear())
					{
						m_popList[0].HideThePop();
						thePopup.OpenThePop();
						m_popUpRunning = true;
						
						m_popList.Insert(0, thePopup);
					}
					else
					{
						thePopup.OpenThePop();
						m_popUpRunning = true;
						
						m_popList.Insert(0, thePopup);
					}
				}
				break;
					
				case PopupInsertWindowStyle.RIGHT_AFTER_THIS:
				{
					// While a popup is showing, this one waits at index 1 and opens next;
					// Insert(1) requires at least one entry in the list.
					if(IsPopRunning)
					{
						m_popList.Insert(1, thePopup);
					}
					else
					{
						// With nothing running, the popup is added and opened at once.
						m_popList.Add(thePopup);

						thePopup.OpenThePop();
						m_popUpRunning = true;
					}
				}
				break;
					
				case PopupInsertWindowStyle.QUEUE:
				default:
				{
					// QUEUE appends to the end and opens only if nothing is running; otherwise
					// CheckNextPop opens it later.
					m_popList.Insert(m_popList.Count, thePopup);
					if(!IsPopRunning)
					{
						thePopup.OpenThePop();
						m_popUpRunning = true;
					}
				}
				break;
			}

			return thePopup;
		}

		/// <summary>
		/// Removes the pop from list.
		/// </summary>
		/// <param name="_thePop">The pop.</param>
		public void RemovePopFromList(PopupBase _thePop)
		{
			m_popList.Remove(_thePop);
		}

		/// <summary>
		/// Checking the next status of pop up list
		/// open next popup if list isn't empty
		/// </summary>
		public void CheckNextPop()
		{
			if(m_popList.Count > 0)
			{
				// A popup that was hidden is still in use and keeps its state; only an unused one
				// is readied again.
				if(!m_popList[0].IsUsing())
				{
					m_popList[0].ReadyThePop();
				}

				m_popList[0].OpenThePop();
				m_popUpRunning = true;
			}
			else
			{
				// Clearing the flag when the list is empty lets the next OpenPop show its popup
				// immediately.
				m_popUpRunning = false;
			}
		}

		/// <summary>
		/// get the last popup in the list
		/// </summary>
		/// <returns>The last popup.</returns>
		public PopupBase GetLastPopUp()
		{
			// Null when no popup is open, as in a pause without one.
			return m_popList.Count > 0 ? (PopupBase) m_popList[m_popList.Count - 1] : null;
		}

		/// <summary>
		/// check pop is running
		/// </summary>
		/// <value><c>true</c> if is pop running; otherwise, <c>false</c>.</value>
		public bool IsPopRunning
		{
			get
			{
				return m_popUpRunning;
			}
		}

		public float GetPopupDepthFromUICamera()
		{
			GameObject uicamera =  GameObject.FindGameObjectWithTag(POP_CAMERA_TAG);
			Camera camera = (uicamera != null) ? uicamera.GetComponent<Camera>() : null;
			if(camera != null)
			{
				return camera.transform.position.z + POPUP_CAMERA_DEPTH;
			}
			// Without a tagged object or its Camera component popups fall back to depth 0.
			return 0;
		}

		#endregion
	}
	
}
