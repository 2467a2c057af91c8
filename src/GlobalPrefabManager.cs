/*
 * Maps PrefabType keys to prefabs through an inspector-filled list and hands out the prefab for a
 * key. The manager itself is created on first access by instantiating its prefab from Resources.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class GlobalPrefabManager : MonoBehaviour
{
    #region Nested Data Structure

    [Serializable]
    public class GlobalPrefab 
    {
        public GameObject Prefab;
        public PrefabType PrefabType;
    }

    public enum PrefabType
    {
        FROZEN_SPRITE_ANIM,
        HOT_FIRE_SPRITE_ANIM,
        IRON_TITAN_SPRITE_ANIM,
        POISON_LADY_SPRITE_ANIM,
        SONIC_WAVE_SPRITE_ANIM,
        DARK_WITCH_SPRITE_ANIM,
        CRAZY_DINO_SPRITE_ANIM,
        CRIMSON_RAY_SPRITE_ANIM,
        DRAGON_EYE_SPRITE_ANIM,
        ROCKET_MACHINE_SPRITE_ANIM,
        RUBBER_GUY_SPRITE_ANIM,
        SHADOW_BLADE_SPRITE_ANIM,
        HERO_UPGRADE_SHOP_SPRITE_DATA,
        INGAME_ACTOR_HP_HUD,
        AUDIO_MANAGER,
        IAP_OVERLAY_MANAGER,
        POPUP_SYSTEM,
        POOL_MANAGER,
        INGAME_ACTOR_LEVEL_HUD,
    }

    #endregion

    #region Static Variable

    private static string GLOBAL_PREFAB_MANAGER = "Prefabs/Manager/GlobalPrefabManager";
    private static string GLOBAL_PREFAB_MANAGER_NAME = "GlobalPrefabManager";

    private static GlobalPrefabManager m_instance;

    #endregion

    public static GlobalPrefabManager Instance
    {
        get
        {
            if (m_instance == null)
            {
                // The first Instance read loads the prefab at GLOBAL_PREFAB_MANAGER from
                // Resources, instantiates it, takes its GlobalPrefabManager component and renames
                // the clone. Later reads return the cached component, and a destroyed one compares
                // equal to null, so it is recreated.
                m_instance = ((GameObject)Instantiate(Resources.Load(GLOBAL_PREFAB_MANAGER))).GetComponent<GlobalPrefabManager>();
                m_instance.name = GLOBAL_PREFAB_MANAGER_NAME;
            }
            return m_instance;
        }
    }

    public List<GlobalPrefab> m_globalPrefabList;

    public GameObject GetGlobalPrefabByType(PrefabType type)
    {
        // Linear search returning the first matching entry, so if a type is listed twice the
        // earlier one wins. An unlisted type returns null.
        foreach (GlobalPrefab globalPrefab in m_globalPrefabList)
        {
            if (globalPrefab.PrefabType.Equals(type))
            {
                return globalPrefab.Prefab;
            }
        }
        return null;
    }
}
