/*
 * Holds one skill's configuration as base values plus three runtime multipliers, for damage, AOE
 * range and cooldown, and exposes it read-only to the casting components. Damage, AOE range and
 * cooldown are returned already multiplied by their modifiers. The Set*Modifier methods change
 * those multipliers, and Reset puts all three back to 1 and clears IsReady. Every creation path
 * goes through the constructor, so each instance starts with IsReady false and fails
 * ValidateSkillCast until something marks it ready.
 */
using UnityEngine;
using Google2u;

public class ActiveSkill
{
	/// <summary>
	/// Copies the arguments into backing fields. The three modifiers keep their field defaults of
	/// 1, and IsReady is forced to false.
	/// </summary>
	public ActiveSkill(bool isMelee, Vector2 damageRate, DamageType.rowIds damageType, ActorCategory.rowIds categoryToAffect, SkillType.rowIds skillBaseType, bool isInstantCast, bool isTargetRequired, bool isCastToLocation, int numberOfShots, float durationOfShots, AOEType.rowIds aoeType, float aoeRange, int maxTargets, float cooldown, SkillEffect.rowIds effectType, float effectValue, float effectDuration, float effectTriggerRate, string onActivateSkillPrefabName, string onCastPrefabName, string onDetectPrefabName, string onHitPrefabName, string name, bool isUnlocked)
    {
        this.typeOfDamage = damageType;
        this.categoryToAffect = categoryToAffect;
        this.skillBaseType = skillBaseType;
        this.isMelee = isMelee;
        this.isInstantCast = isInstantCast;
        this.isTargetRequired = isTargetRequired;
        this.isCastToLocation = isCastToLocation;
        this.numberOfShots = numberOfShots;
        this.durationOfShots = durationOfShots;
        this.typeOfAOE = aoeType;
        this.maxTargets = maxTargets;
        this.typeOfEffect = effectType;
        this.effectValue = effectValue;
        this.effectDuration = effectDuration;
        this.effectTriggerRate = effectTriggerRate;
        this.OnActivateSkillPrefabName = onActivateSkillPrefabName;
        this.OnCastPrefabName = onCastPrefabName;
        this.OnDetectPrefabName = onDetectPrefabName;
        this.OnHitPrefabName = onHitPrefabName;
        this.Name = name;
        this.damageRate = damageRate;
        this.aoeRange = aoeRange;
        this.cooldown = cooldown;
        this.IsReady = false;
    }

    public string OnActivateSkillPrefabName { get; private set; }

	public string OnCastPrefabName { get; private set; }

	public string OnDetectPrefabName { get; private set; }

	public string OnHitPrefabName { get; private set; }

	public DamageType.rowIds TypeOfDamage
    {
        get
        {
            return this.typeOfDamage;
        }
    }

    public ActorCategory.rowIds CategoryToAffect
    {
        get
        {
            return this.categoryToAffect;
        }
    }

    public SkillType.rowIds SkillBaseType
    {
        get
        {
            return this.skillBaseType;
        }
    }

    public bool IsMelee
    {
        get
        {
            return this.isMelee;
        }
    }

    public bool IsInstantCast
    {
        get
        {
            return this.isInstantCast;
        }
    }

    public bool IsTargetRequired
    {
        get
        {
            return this.isTargetRequired;
        }
    }

    public bool IsCastToLocation
    {
        get
        {
            return this.isCastToLocation;
        }
    }

    public int NumberOfShots
    {
        get
        {
            return this.numberOfShots;
        }
    }

    public float DurationOfShots
    {
        get
        {
            return this.durationOfShots;
        }
    }

    public AOEType.rowIds TypeOfAOE
    {
        get
        {
            return this.typeOfAOE;
        }
    }

    public int MaxTargets
    {
        get
        {
            return this.maxTargets;
        }
    }

    public SkillEffect.rowIds TypeOfEffect
    {
        get
        {
            return this.typeOfEffect;
        }
    }

    public float EffectValue
    {
        get
        {
            return this.effectValue;
        }
    }

    public float EffectDuration
    {
        get
        {
            return this.effectDuration;
        }
    }

    public float EffectTriggerRate
    {
        get
        {
            return this.effectTriggerRate;
        }
    }

    /// <summary>
    /// Each read scales the min/max pair by damageModifier and draws a fresh random value between
    /// them, so two reads for the same hit can differ. Example: damageRate (10, 20) with a modifier
    /// of 1.5 becomes (15, 30), and the result is drawn from that range.
    /// </summary>
    public float DamageRate
    {
        get
        {
            Vector2 range = this.damageRate * this.damageModifier;
            return UnityEngine.Random.Range(range.x, range.y);
        }
    }

    /// <summary>
    /// Base range times aoeRangeModifier, for example 4 × 1.25 = 5.
    /// </summary>
    public float AOERange
    {
        get
        {
            return this.aoeRange * this.aoeRangeModifier;
        }
    }

    /// <summary>
    /// Base cooldown times cooldownModifier, so a modifier below 1 shortens it: 6 × 0.5 = 3.
    /// </summary>
    public float Cooldown
    {
        get
        {
            return this.cooldown * this.cooldownModifier;
        }
    }

    public float DamageModifier
    {
        get
        {
            return this.damageModifier;
        }
    }

    public float AoeRangeModifier
    {
        get
        {
            return this.aoeRangeModifier;
        }
    }

    public float CooldownModifier
    {
        get
        {
            return this.cooldownModifier;
        }
    }

    public string Name { get; private set; }

	/// <summary>
	/// Only the constructor and Reset write this inside this class, and both set it false. Every
	/// Cast method checks it before doing anything, either directly or through ValidateSkillCast.
	/// </summary>
	public bool IsReady { get; set; }

	/// <summary>
	/// Builds a neutral melee skill: damage drawn from 0 to 1, every category NONE, one target, AOE
	/// range, cooldown, effect duration and trigger rate of 1, and empty prefab names. With zero
	/// shots and zero duration it is in neither cast mode, and its NONE category matches no case in
	/// DetectionHandler.
	/// </summary>
	public static ActiveSkill DefaultSkill()
    {
        return new ActiveSkill(true, new Vector2(0f, 1f), DamageType.rowIds.NONE, ActorCategory.rowIds.NONE, SkillType.rowIds.NONE, false, false, false, 0, 0f, AOEType.rowIds.NONE, 1f, 1, 1f, SkillEffect.rowIds.NONE, 0f, 1f, 1f, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, false);
    }

    public static ActiveSkill CreateSkill(bool isMelee, Vector2 damageRate, DamageType.rowIds damageType, ActorCategory.rowIds categoryToAffect, SkillType.rowIds skillBaseType, bool isInstantCast, bool isTargetRequired, bool isCastToLocation, int numberOfShots, float durationOfShots, AOEType.rowIds aoeType, float aoeRange, int maxTargets, float cooldown, SkillEffect.rowIds effectType, float effectValue, float effectDuration, float effectTriggerRate, string onActivateSkillPrefabName, string onCastPrefabName, string onDetectPrefabName, string onHitPrefabName, string name, bool isUnlocked)
    {
        return new ActiveSkill(isMelee, damageRate, damageType, categoryToAffect, skillBaseType, isInstantCast, isTargetRequired, isCastToLocation, numberOfShots, durationOfShots, aoeType, aoeRange, maxTargets, cooldown, effectType, effectValue, effectDuration, effectTriggerRate, onActivateSkillPrefabName, onCastPrefabName, onDetectPrefabName, onHitPrefabName, name, isUnlocked);
    }

    /// <summary>
    /// Returns the runtime state to the constructed baseline. ActiveSkillBase.Reset calls this when
    /// the caster component is reset.
    /// </summary>
    public void Reset()
    {
        this.IsReady = false;
        this.damageModifier = 1f;
        this.aoeRangeModifier = 1f;
        this.cooldownModifier = 1f;
    }

    /// <summary>
    /// The modifier multiplies the base value rather than adding to it: 1 leaves the base unchanged
    /// and 0 zeroes the derived value.
    /// </summary>
    public void SetDamageModifier(float modifier)
    {
        this.damageModifier = modifier;
    }

    public void SetAOERangeModifier(float modifier)
    {
        this.aoeRangeModifier = modifier;
    }

    public void SetCooldownModifier(float modifier)
    {
        this.cooldownModifier = modifier;
    }

    /// <summary>
    /// True only for a BUFFER-typed skill aimed at ALLIANCE.
    /// </summary>
    public bool CheckIsSelfTarget()
    {
        return this.TypeOfDamage == DamageType.rowIds.BUFFER && this.CategoryToAffect == ActorCategory.rowIds.ALLIANCE;
    }

    /// <summary>
    /// Shot-limited mode needs a positive shot count and zero duration, and ValidateSkillCast caps
    /// casts only in this mode. If both values are positive, or both are zero, neither this nor
    /// IsCastSkillByDuration is true.
    /// </summary>
    public bool IsCastSkillByNumberOfShot()
    {
        return this.NumberOfShots > 0 && this.DurationOfShots == 0f;
    }

    public bool IsCastSkillByDuration()
    {
        return this.NumberOfShots == 0 && this.DurationOfShots > 0f;
    }

    /// <summary>
    /// Compares a fresh Random.value against the rate on every read. A rate of 0.25 succeeds on
    /// roughly a quarter of reads, and a rate of 0 never succeeds.
    /// </summary>
    public bool IsEffectTriggered
    {
        get
        {
            return UnityEngine.Random.value < this.EffectTriggerRate;
        }
    }

    /// <summary>
    /// Counts as area-of-effect only when more than one target is allowed; a MaxTargets of 1 means
    /// single-target.
    /// </summary>
    public bool IsAOE
    {
        get
        {
            return this.MaxTargets > 1;
        }
    }

    public override string ToString()
    {
        return string.Format("[ActiveSkill: name={0}]", this.Name);
    }

    private DamageType.rowIds typeOfDamage;

	private ActorCategory.rowIds categoryToAffect;

	private SkillType.rowIds skillBaseType;

	private bool isMelee;

	private bool isInstantCast;

	private bool isTargetRequired;

	private bool isCastToLocation;

	private int numberOfShots;

	private float durationOfShots;

	private AOEType.rowIds typeOfAOE;

	private int maxTargets;

	private SkillEffect.rowIds typeOfEffect;

	private float effectValue;

	private float effectDuration;

	private float effectTriggerRate;

	/// <summary>
	/// Minimum (x) and maximum (y) base damage; DamageRate multiplies both by damageModifier.
	/// </summary>
	private Vector2 damageRate = Vector2.zero;

	private float damageModifier = 1f;

	private float aoeRange;

	private float aoeRangeModifier = 1f;

	private float cooldown;

	private float cooldownModifier = 1f;
}
