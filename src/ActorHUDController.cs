/*
 * Manages the floating HUD above an actor: a health number, an HP bar, a level label for Superhero
 * actors, and two sets of skill-effect objects keyed by effect id. Awake builds the HP bar, and
 * for a Superhero the level text, from global prefabs and parents them under this transform.
 * InitHealth and SetHealth then push values to both the text and the bar. Effect icons come from
 * the object pool, sit under statusContainer and are laid out in a row again after each add or
 * remove. Effect objects on the actor are registered by callers and disposed of on removal or
 * Reset.
 */
using UnityEngine;
using System.Collections.Generic;

public class ActorHUDController : MonoBehaviourEx {

    const string EFFECT_ICON_PREFAB_NAME = "EffectIcon";
    const float EFFECT_ICON_OFFSET_X = 1.5F;

    public tk2dTextMesh healthText;
    public GameObject statusContainer;

    Actor actor;
    HpBar m_hpBar;
    LevelText levelText;

    public float healthTextSize = 1f;

    /// <summary>
    /// Icons under statusContainer, at most one per effect id. Each value is a pooled object held
    /// here until it is removed.
    /// </summary>
    Dictionary<Google2u.SkillEffect.rowIds, GameObject> effectIconList = new Dictionary<Google2u.SkillEffect.rowIds, GameObject>();
    /// <summary>
    /// Effect objects placed on the actor by callers. Registering only stores the reference;
    /// removal disposes of the object.
    /// </summary>
    Dictionary<Google2u.SkillEffect.rowIds, GameObject> effectOnActorList = new Dictionary<Google2u.SkillEffect.rowIds, GameObject>();

    void Awake () {
        actor = GetComponent<Actor>();

        if(healthText != null) {
            healthText.scale = new Vector3(healthTextSize, healthTextSize, 1f);
        }

        if(m_hpBar == null) {
            // Once the bar exists, the plain health text is hidden, so health shows through the
            // bar while healthText still receives its text updates.
            var newHpHUD = Instantiate(GlobalPrefabManager.Instance.GetGlobalPrefabByType(GlobalPrefabManager.PrefabType.INGAME_ACTOR_HP_HUD)) as GameObject;
            m_hpBar = newHpHUD.GetComponent<HpBar>();
            m_hpBar.transform.parent = transform;
            m_hpBar.transform.localPosition = new Vector3(0f, 4.3f, 0f);
            healthText.gameObject.SetActive(false);
        }

        // The level label is created only when the Actor component is a Superhero, so SetLevel
        // does nothing for other actors.
        if((actor as Superhero) != null) {
            if(levelText == null) {
                var go = Instantiate(GlobalPrefabManager.Instance.GetGlobalPrefabByType(GlobalPrefabManager.PrefabType.INGAME_ACTOR_LEVEL_HUD)) as GameObject;
                levelText = go.GetComponent<LevelText>();
                levelText.transform.SetParent(transform);
            }
        }
    }

    public void Reset() {
        ClearAllEffectIcons();
    }

    public void InitHealth(int totalHealth) {
        healthText.text = totalHealth.ToString();

        if(m_hpBar) {
            m_hpBar.InitHpBar(totalHealth);
        }
    }

    public void SetLevel(int level, bool isLevelMax) {
        if(levelText) {
            levelText.SetLevel(level, isLevelMax);
        }
    }

    public void SetHealth(int health) {
        healthText.text = health.ToString();

        if (m_hpBar) {
            m_hpBar.SetHpBarByCurrentValue(health);
        }
    }

    public void SetHealthBarLayer(int layer) {
        m_hpBar.SetLayerOrder(layer);
    }

    public void ShowHealthBar(bool isShow) {   
        m_hpBar.Show = isShow;
    }

    public bool AddEffectIcon(Google2u.SkillEffect.rowIds effectId) {
        var isSuccess = false;
        // A duplicate id is refused with a warning and returns false, leaving the existing icon in
        // place.
        if(effectIconList.ContainsKey(effectId)) {
            DebugManager.Warning("Effect {0} icon already exist", effectId);
            return isSuccess;
        }

        //Get prefab from object pool
        var effIconObj = ObjectPoolManager.Instance.GetObjectByName<GameObject>(EFFECT_ICON_PREFAB_NAME, true);
        // If the pool returns nothing, false is returned without any warning.
        if(effIconObj != null) {
            effIconObj.transform.parent = statusContainer.transform;
            var effectConfig = DataManager.GetSkillEffectByID(effectId);
            var effectIconSprite = effIconObj.GetComponent<tk2dSprite>();

            // A sprite id of zero or below is treated as no icon for this effect. In that case the
            // pooled object is handed back to RemoveObject instead of being kept.
            var spriteId = effectIconSprite.GetSpriteIdByName(effectConfig._IconName);
            if(spriteId > 0) {
                effectIconSprite.SetSprite(effectConfig._IconName);
                effectIconList.Add(effectId, effIconObj);    
                RearrangeEffectIcons();
                isSuccess = true;
            } else {
                DebugManager.Warning("No effect icon for this effect {0}", effectId);

                ObjectPoolManager.Instance.RemoveObject(effIconObj, 0f);
            }
        }

        return isSuccess;
    }

    public bool RemoveEffectIcon(Google2u.SkillEffect.rowIds effectId) {
        var isSuccess = false;
        if(!effectIconList.ContainsKey(effectId)) {
            DebugManager.Warning("Effect {0} not exist in icon list", effectId);
            return isSuccess;
        }
        
        //Remove prefab from object pool
        ObjectPoolManager.Instance.RemoveObject(effectIconList[effectId], 0f);
        effectIconList.Remove(effectId);
        RearrangeEffectIcons();
        isSuccess = true;

        return isSuccess;
    }

    public bool AddEffectOnActor(Google2u.SkillEffect.rowIds effectId, GameObject effectOnActor) {
        var isSuccess = false;
        if(effectOnActor != null && !effectOnActorList.ContainsKey(effectId)) {
            effectOnActorList.Add(effectId, effectOnActor);
            isSuccess = true;
        }

        return isSuccess;
    }

    public bool RemoveEffectOnActor(Google2u.SkillEffect.rowIds effectId) {
        var isSuccess = false;
        if(effectOnActorList.ContainsKey(effectId)) {
            // Particle effects are only stopped and never passed to RemoveObject. Either way the
            // entry leaves the dictionary, and the result reports whether that removal succeeded.
            var isParticleEffect = HandleRemoveParticleEffect(effectId);
            if(!isParticleEffect) {
                ObjectPoolManager.Instance.RemoveObject(effectOnActorList[effectId], 0f);
            }
            isSuccess = effectOnActorList.Remove(effectId);
        }

        return isSuccess;
    }

    void RearrangeEffectIcons() {
        // For example, with 3 icons offsetX is (3 - 1.5) / 2 = 0.75, so the icons go to x = 0.75,
        // 2.25 and 3.75, spaced by EFFECT_ICON_OFFSET_X in dictionary enumeration order.
        float offsetX = (effectIconList.Count - EFFECT_ICON_OFFSET_X) / 2;
        int count = 0;
        foreach (KeyValuePair<Google2u.SkillEffect.rowIds, GameObject> entry in effectIconList) {
            entry.Value.transform.localPosition = new Vector3(offsetX + count * EFFECT_ICON_OFFSET_X, 0f, 0f);
            count ++;
        }
    }   

    void ClearAllEffectIcons() {
        foreach (KeyValuePair<Google2u.SkillEffect.rowIds, GameObject> entry in effectIconList) {
            ObjectPoolManager.Instance.RemoveObject(entry.Value, 0f);
        }
        effectIconList.Clear();
        // Unlike RemoveEffectOnActor, this passes every on-actor object to RemoveObject, particle
        // effects included, without stopping them first.
        foreach (KeyValuePair<Google2u.SkillEffect.rowIds, GameObject> entry in effectOnActorList) {
            ObjectPoolManager.Instance.RemoveObject(entry.Value, 0f);
        }
        effectOnActorList.Clear();
    }

    bool HandleRemoveParticleEffect(Google2u.SkillEffect.rowIds effectId) {
        // The key must already exist; RemoveEffectOnActor checks ContainsKey before calling this.
        var particleOnHit = effectOnActorList[effectId].GetComponent<ParticleOnHitController>();
        if(particleOnHit != null) {
            particleOnHit.Stop();
            return true;
        }
        return false;
    }
}
