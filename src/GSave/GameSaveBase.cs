/*
 * Provides the shared load flow for sections saved as strings in PlayerPrefs, each under the key
 * its subclass returns. LoadAndCreate writes defaults when nothing non-empty is stored, then Load
 * records the section id and listener and starts CheckingVersion on the GameCoroutine instance.
 * That coroutine runs the V_CurrentLatest migration only when the local version name compares
 * lower than the latest. It then calls LoadLatestLocalVersion and finally passes the id back to
 * the listener. Subclasses supply defaults, saving and the key, and may override the load and
 * migration hooks.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using LitJson;
using System;

namespace GSave
{
    public abstract class GameSaveBase
    {
        protected Action<int> OnLoadCompletedDelegate;

        protected int mId;

        public abstract void InitDefault();

        public abstract void Save();

        public abstract string GetPrefsSavedKey();

        /// <summary>
        /// Keeps the id and listener in fields for CheckingVersion, which reads them after any
        /// migration has yielded.
        /// </summary>
        protected virtual void Load(int id, Action<int> OnLoadCompleteListener)
        {
            mId = id;
            OnLoadCompletedDelegate = OnLoadCompleteListener;
            GameCoroutine.Instance.StartCoroutine(CheckingVersion());
        }

        public virtual string GetPrefsSavedData()
        {
            return PlayerPrefs.GetString(GetPrefsSavedKey(), null);
        }

        public virtual void SetPrefsSavedData(string data)
        {
            PlayerPrefs.SetString(GetPrefsSavedKey(), data);
        }

        /// <summary>
        /// An empty stored string counts as no data, so LoadAndCreate overwrites it with defaults.
        /// </summary>
        public virtual bool IsHaveSavedData()
        {
            string savedData = PlayerPrefs.GetString(GetPrefsSavedKey(), null);
            if (savedData != null)
            {
                return !savedData.Equals(string.Empty);
            }
            return false;
        }

        public virtual void LoadAndCreate(int id, Action<int> OnLoadCompleteListener)
        {
            if (!IsHaveSavedData())
            {
                InitDefault();
                // Defaults are written before Load so the subclass's LoadLatestLocalVersion finds
                // saved JSON to parse.
                Save();
                Load(id, OnLoadCompleteListener);
            }
            else
            {
                Load(id, OnLoadCompleteListener);
            }
        }

        protected virtual void LoadLatestLocalVersion()
        {
        }

        /// <summary>
        /// When no update is needed nothing is yielded, so the listener is called before
        /// StartCoroutine returns.
        /// </summary>
        protected IEnumerator CheckingVersion()
        {
            bool updateRequired = false;
            if (Utils.CompareVersion(GeneralConfig.APP_LOCAL_VERSION_NAME, GeneralConfig.APP_LATEST_VERSION_NAME) < 0)
            {
                updateRequired = true;
                yield return GameCoroutine.Instance.StartCoroutine(V_CurrentLatest());
            }
            LoadLatestLocalVersion();
            string debugStr = string.Format("{0} checking version... from version {1} to {2}, updateRequire:{3}]", this.GetType().Name, GeneralConfig.APP_LOCAL_VERSION_NAME, GeneralConfig.APP_LATEST_VERSION_NAME, updateRequired);
            Debug.Log(debugStr);

            if (OnLoadCompletedDelegate != null)
                OnLoadCompletedDelegate(mId);
        }

        /// <summary>
        /// True only when versionNumber lies strictly between the local and latest versions; a
        /// value equal to either gives false.
        /// </summary>
        private bool IsHaveToUpdateByVersion(string versionNumber)
        {
            if (Utils.CompareVersion(GeneralConfig.APP_LOCAL_VERSION_NAME, versionNumber) < 0 && Utils.CompareVersion(versionNumber, GeneralConfig.APP_LATEST_VERSION_NAME) < 0)
                return true;
            else
                return false;
        }

        public virtual void DebugLogLoad()
        {

            string jsonString = JsonMapper.ToJson(this);
            Debug.Log(this.GetType().Name + " Load > " + jsonString);
        }

        public virtual void DebugLogSave()
        {
        }

        protected virtual IEnumerator V_CurrentLatest()
        {
            yield return true;
        }
    }
}
