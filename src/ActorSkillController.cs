/*
 * Runs an actor's two skill slots, normal and special, each backed by a pooled skill object placed
 * under a "Skills" child made in Awake. Setting up a slot keeps its object when the skill name
 * matches and otherwise returns it to the pool and fetches one by the skill type's prefab name.
 * CastSkill works out damage from the actor's stats, the current skill's rate and a critical flag,
 * then hands off to the Cast of the subclass matching the current skill's base type. Cooldowns and
 * the cast-duration countdown run as coroutines started and stopped by name, and they report
 * through onReady and onCastSkillFailed. Initialize should follow setup: it readies the normal
 * skill as current and starts the special skill's cooldown.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using Google2u;

using Random = UnityEngine.Random;
using Object = UnityEngine.Object;

/// <summary>
/// Inspector snapshot of one slot, filled on each update only while debug is set.
/// </summary>
[System.Serializable]
public class SkillDebug
{
    public string name = string.Empty;
    public bool ready;
    public bool casting;
}

public class ActorSkillController : MonoBehaviourEx
{
    #region Events
    /// <summary>
    /// Raised when a cast returns false and when a duration-based cast's countdown runs out; Clean
    /// clears every listener.
    /// </summary>
    public System.Action onCastSkillFailed;
    #endregion
    
	#region Fields
    private Actor actor;
    
    /// <summary>
    /// Parent for the pooled skill objects, which SetupSkill places here at local origin.
    /// </summary>
    private GameObject skillContainer;
    
    #region Skills
    public ActiveSkillBase NormalSkill { get; set; }
    public ActiveSkillBase SpecialSkill { get; set; }
    /// <summary>
    /// Holds a reference to NormalSkill or SpecialSkill; Cooldown, StopCurrentCooldown and
    /// IsUsingSpecialSkill tell the slots apart by reference equality.
    /// </summary>
    public ActiveSkillBase CurrentSkill { get; private set; }
    /// <summary>
    /// Fire points by name; GetFirePoint falls back to the first entry or to this object's
    /// transform.
    /// </summary>
    private Dictionary<string, Transform> firePoints = new Dictionary<string, Transform>();
    #endregion
    
    #region Effects
    /// <summary>
    /// Made on the first PlaySkillReadiedEffect and removed by Reset, so the next play builds a new
    /// one.
    /// </summary>
    private OnReadyController onSkillReadyEffectCtrl;
    #endregion

    #region Debug
    /// <summary>
    /// Read in Awake to allocate the snapshots, and in OnUpdate to fill them.
    /// </summary>
    public bool debug;
    public SkillDebug normalSkill;
    public SkillDebug specialSkill;
    #endregion
    #endregion
    
    #region Unity Callback Methods
    void Awake()
    {
        actor = GetComponent<Actor>();
        
        // Made in Awake so the container exists before any SetupSkill call parents a skill object
        // to it.
        CreateSkillContainer();
        
        #region Debug
        if(debug)
        {
            normalSkill = new SkillDebug();
            specialSkill = new SkillDebug();
        }
        #endregion
    }
    #endregion
    
    #region MonoBehaviourEx Callback Methods
    protected override void OnUpdate ()
    {
        base.OnUpdate ();
        
        #region Debug
        if(debug)
        {
            if(NormalSkill != null)
            {
                normalSkill.name = NormalSkill.Skill.Name;
                normalSkill.ready = NormalSkill.Skill.IsReady;
                normalSkill.casting = NormalSkill.IsCasting;
            }
            
            if(SpecialSkill != null)
            {
                specialSkill.name = SpecialSkill.Skill.Name;
                specialSkill.ready = SpecialSkill.Skill.IsReady;
                specialSkill.casting = SpecialSkill.IsCasting;
            }
        }
        #endregion
    }
    #endregion

    #region Public Methods
    /// <summary>
    /// Resets both slots before calling their Clean and drops the current skill and all failure
    /// listeners; unlike Reset, it leaves the ready effect in place.
    /// </summary>
    public void Clean()
    {
        // StopCoroutine with a string only stops coroutines started with that same name, which is
        // why every coroutine here is started by name.
        StopCoroutine("CountdownCastDuration");
        
        if(NormalSkill != null) NormalSkill.Reset();
        if(SpecialSkill != null) SpecialSkill.Reset();
        CurrentSkill = null;
        onCastSkillFailed = null;
        
        if(NormalSkill != null) NormalSkill.Clean();
        if(SpecialSkill != null) SpecialSkill.Clean();
    }
    
    /// <summary>
    /// Keeps listeners and slot objects but removes the ready effect; running cooldown coroutines
    /// are not stopped here.
    /// </summary>
    public void Reset()
    {
        StopCoroutine("CountdownCastDuration");
        
        if(NormalSkill != null) NormalSkill.Reset();
        if(SpecialSkill != null) SpecialSkill.Reset();
        CurrentSkill = null;
        
        if(onSkillReadyEffectCtrl != null)
        {
            onSkillReadyEffectCtrl.Remove();
            onSkillReadyEffectCtrl = null;
        }
    }
    
    /// <summary>
    /// The normal skill starts ready and current, while the special skill waits out a full cooldown
    /// first; Cooldown does nothing when there is no special skill.
    /// </summary>
    public void Initialize()
    {
        if(NormalSkill != null)
        {
            NormalSkill.IsCasting = false;
            NormalSkill.Skill.IsReady = true;
            SetCurrentSkill(NormalSkill);
        }
        
        Cooldown(SpecialSkill);
    }
    
    public void Refresh()
    {
        // Stopping first means a normal cooldown that is still waiting won't fire onReady again
        // later; the special slot is not touched.
        StopNormalCooldown();
        
        if(NormalSkill != null)
        {
            NormalSkill.IsCasting = false;
            NormalSkill.Skill.IsReady = true;
            SetCurrentSkill(NormalSkill);
        }
    }
    
    public void SetupNormalSkill(ActiveSkill newSkill, int ownerId)
    {
        NormalSkill = SetupSkill(NormalSkill, newSkill, ownerId);
    }
    
    public void SetupSpecialSkill(ActiveSkill newSkill, int ownerId)
    {
        SpecialSkill = SetupSkill(SpecialSkill, newSkill, ownerId);
    }
    
    /// <summary>
    /// A matching name keeps the object and reloads its data; a different name returns the object
    /// to the pool and falls through to fetch a new one. For example, a slot holding "Fireball"
    /// given "Ice" is released, and the pool is asked for Ice's SkillBaseType prefab. If the pool
    /// has nothing, the slot ends up null.
    /// </summary>
    private ActiveSkillBase SetupSkill(ActiveSkillBase skillBase, ActiveSkill newSkill, int ownerId)
    {
        if(skillBase != null)
        {
            if(!skillBase.Skill.Name.Equals(newSkill.Name))
            {
                // The ref parameter sets skillBase to null, so the next check takes the create
                // branch.
                RemoveSkillObjectFromContainer(ref skillBase);
            }
            else
            {
                skillBase.SetActiveSkill(newSkill, ownerId);
            }
        }
        
        if(skillBase == null)
        {
            ActiveSkillBase newSkillBase = AddSkillObjectToContainer(newSkill.SkillBaseType);
            
            if(newSkillBase != null)
            {
                skillBase = newSkillBase;
                skillBase.SetActiveSkill(newSkill, ownerId);
            }
        }
        
        return skillBase;
    }
    
    /// <summary>
    /// A null transform is still stored after the log, so lookups by that name return null; for a
    /// duplicate name the first transform is kept.
    /// </summary>
    public void SetFirePoint(string firePointName, Transform firePoint)
    {
        if(firePoint == null)
        {
            DebugManager.Log("{0} fire point is not found", this);
        }
        
        if(!firePoints.ContainsKey(firePointName))
        {
            firePoints.Add(firePointName, firePoint);
        }
        else
        {
            DebugManager.Log("{0} fire point already added", firePointName);
        }
    }
    
    /// <summary>
    /// An exact key wins. The default empty name, when no "" key exists, gives the first entry in
    /// enumeration order. Any other missing name, or an empty map, gives this object's transform.
    /// With keys "muzzle" and "back", GetFirePoint("side") returns the actor's own transform.
    /// </summary>
    public Transform GetFirePoint(string firePointName = "")
    {
        if(firePoints.ContainsKey(firePointName))
        {
            return firePoints[firePointName];
        }
        else if(firePoints.Count > 0 && firePointName == string.Empty)
        {
            IEnumerator<KeyValuePair<string, Transform>> enumerator = firePoints.GetEnumerator();
            enumerator.Reset();
            if(enumerator.MoveNext())
            {
                return enumerator.Current.Value;
            }
        }
        
        return this.transform;
    }
    
    /// <summary>
    /// Returns a new array of the values in enumeration order; the clockwise projectile cast fires
    /// from all of them.
    /// </summary>
    public Transform[] GetFirePoints()
    {
        List<Transform> fps = new List<Transform>(firePoints.Values);
        return fps.ToArray();
    }
    #endregion
    
    #region Skill Modifier
    /// <summary>
    /// Adds the delta to each slot's own current value, so the slots stay apart. Normal at 1.0 and
    /// special at 1.2 with -0.1 become 0.9 and 1.1.
    /// </summary>
    public void AddMinusDamageModifier(float modifier)
    {
        float damageModifier = modifier;
        
        if(NormalSkill != null)
        {
            damageModifier = NormalSkill.Skill.DamageModifier + modifier;
            NormalSkill.Skill.SetDamageModifier(damageModifier);
        }
        
        if(SpecialSkill != null)
        {
            damageModifier = SpecialSkill.Skill.DamageModifier + modifier;
            SpecialSkill.Skill.SetDamageModifier(damageModifier);
        }
    }
    
    /// <summary>
    /// Overwrites both slots with the same value, unlike the AddMinus variant, which adds to each.
    /// </summary>
    public void SetDamageModifier(float modifier)
    {
        if(NormalSkill != null)
        {
            NormalSkill.Skill.SetDamageModifier(modifier);
        }
        
        if(SpecialSkill != null)
        {
            SpecialSkill.Skill.SetDamageModifier(modifier);
        }
    }
    
    /// <summary>
    /// Same per-slot accumulation as the damage variant, applied to the AOE range modifier.
    /// </summary>
    public void AddMinusAOERangeModifier(float modifier)
    {
        float aoeModifier = 0.0f;
        
        if(NormalSkill != null)
        {
            aoeModifier = NormalSkill.Skill.AoeRangeModifier + modifier;
            NormalSkill.Skill.SetAOERangeModifier(aoeModifier);
        }
        
        if(SpecialSkill != null)
        {
            aoeModifier = SpecialSkill.Skill.AoeRangeModifier + modifier;
            SpecialSkill.Skill.SetAOERangeModifier(aoeModifier);
        }
    }
    
    public void SetAOERangeModifier(float modifier)
    {
        if(NormalSkill != null)
        {
            NormalSkill.Skill.SetAOERangeModifier(modifier);
        }
        
        if(SpecialSkill != null)
        {
            SpecialSkill.Skill.SetAOERangeModifier(modifier);
        }
    }
    
    /// <summary>
    /// Same per-slot accumulation applied to the cooldown modifier, which the Skill reads when it
    /// reports Cooldown.
    /// </summary>
    public void AddMinusCooldownModifier(float modifier)
    {
        float cooldownModifier = 0.0f;
        
        if(NormalSkill != null)
        {
            cooldownModifier = NormalSkill.Skill.CooldownModifier + modifier;
            NormalSkill.Skill.SetCooldownModifier(cooldownModifier);
        }
        
        if(SpecialSkill != null)
        {
            cooldownModifier = SpecialSkill.Skill.CooldownModifier + modifier;
            SpecialSkill.Skill.SetCooldownModifier(cooldownModifier);
        }
    }
    
    public void SetCooldownModifier(float modifier)
    {
        if(NormalSkill != null)
        {
            NormalSkill.Skill.SetCooldownModifier(modifier);
        }
        
        if(SpecialSkill != null)
        {
            SpecialSkill.Skill.SetCooldownModifier(modifier);
        }
    }
    #endregion

    #region Cooldown
    /// <summary>
    /// Any non-null skill that isn't NormalSkill by reference runs the special cooldown, which
    /// works on SpecialSkill rather than the argument. Stopping before starting restarts a running
    /// cooldown from the full time.
    /// </summary>
    public void Cooldown(ActiveSkillBase skillBase)
    {
        if(skillBase != null)
        {
            if(skillBase == NormalSkill)
            {
                StopCoroutine("CooldownNormalSkill");
                StartCoroutine("CooldownNormalSkill");
            }
            else
            {
                StopCoroutine("CooldownSpecialSkill");
                StartCoroutine("CooldownSpecialSkill");
            }
        }
    }
    
    public void CooldownCurrentSkill()
    {
        if(CurrentSkill != null)
        {
            Cooldown(CurrentSkill);
        }
    }
    
    /// <summary>
    /// Stopping mid-wait leaves the slot with IsCasting true and IsReady false, because only the
    /// end of the coroutine restores them.
    /// </summary>
    public void StopCurrentCooldown()
    {
        if(CurrentSkill != null)
        {
            if(CurrentSkill == NormalSkill)
            {
                StopNormalCooldown();
            }
            else
            {
                StopSpecialCooldown();
            }
        }
    }
    
    /// <summary>
    /// Marks the special skill ready and notifies listeners, but does not stop a running special
    /// cooldown, which still fires onReady when its wait ends.
    /// </summary>
    public void InstantCooldownSpecialSkill()
    {
        SpecialSkill.Skill.IsReady = true;
        
        if(SpecialSkill.onReady != null)
        {
            SpecialSkill.onReady(actor, SpecialSkill.Skill.IsReady);
        }
    }
    #endregion
    
    #region Stop
    public void StopCurrentSkill()
    {
        if(CurrentSkill != null)
        {
            CurrentSkill.Stop();
        }
    }
    
    public void StopCountdownCastDuration()
    {
        StopCoroutine("CountdownCastDuration");
    }
    
    /// <summary>
    /// Halts both slot cooldowns and the cast-duration countdown; skill flags stay as they were.
    /// </summary>
    public void StopAllSkillCoroutines()
    {
        StopNormalCooldown();
        StopSpecialCooldown();
        StopCoroutine("CountdownCastDuration");
    }
    #endregion
    
    #region Coroutines
    /// <summary>
    /// Resets the cast count, marks the slot casting and not ready, and calls onReady(false). After
    /// waiting Skill.Cooldown seconds it clears casting, marks the slot ready and calls
    /// onReady(true). With a cooldown of 3, listeners hear false now and true 3 seconds later.
    /// </summary>
    private IEnumerator CooldownNormalSkill()
    {
        if(NormalSkill == null)
        {
            yield return null;
        }
        
        NormalSkill.ResetCastCount();
        NormalSkill.IsCasting = true;
        NormalSkill.Skill.IsReady = false;
        
        if(NormalSkill.onReady != null)
        {
            NormalSkill.onReady(actor, NormalSkill.Skill.IsReady);
        }
        
        // Cooldown is read once here, so modifier changes during the wait don't shorten it;
        // WaitForSeconds counts scaled time.
        yield return new WaitForSeconds(NormalSkill.Skill.Cooldown);
        
        NormalSkill.IsCasting = false;
        NormalSkill.Skill.IsReady = true;
        
        if(NormalSkill.onReady != null)
        {
            NormalSkill.onReady(actor, NormalSkill.Skill.IsReady);
        }
    }
    
    /// <summary>
    /// Same sequence as the normal cooldown, applied to the special slot.
    /// </summary>
    private IEnumerator CooldownSpecialSkill()
    {
        if(SpecialSkill == null)
        {
            yield return null;
        }
        
        SpecialSkill.ResetCastCount();
        SpecialSkill.IsCasting = true;
        SpecialSkill.Skill.IsReady = false;
        
        if(SpecialSkill.onReady != null)
        {
            SpecialSkill.onReady(actor, SpecialSkill.Skill.IsReady);
        }
        
        yield return new WaitForSeconds(SpecialSkill.Skill.Cooldown);
        
        SpecialSkill.IsCasting = false;
        SpecialSkill.Skill.IsReady = true;
        
        if(SpecialSkill.onReady != null)
        {
            SpecialSkill.onReady(actor, SpecialSkill.Skill.IsReady);
        }
    }
    
    private void StopNormalCooldown()
    {
        StopCoroutine("CooldownNormalSkill");
    }
    
    private void StopSpecialCooldown()
    {
        StopCoroutine("CooldownSpecialSkill");
    }
    #endregion

    #region Coroutines
    /// <summary>
    /// Generic cooldown for any skill; unlike the slot coroutines, it does not set IsCasting at the
    /// start.
    /// </summary>
    private IEnumerator StartCooldown(ActiveSkillBase skillBase)
    {
        if(skillBase == null)
        {
            yield return null;
        }
        
        skillBase.ResetCastCount();
        skillBase.Skill.IsReady = false;
        
        if(skillBase.onReady != null)
        {
            skillBase.onReady(actor, skillBase.Skill.IsReady);
        }

        yield return new WaitForSeconds(skillBase.Skill.Cooldown);

        skillBase.IsCasting = false;
        skillBase.Skill.IsReady = true;

        if(skillBase.onReady != null)
        {
            skillBase.onReady(actor, skillBase.Skill.IsReady);
        }
    }
    #endregion
    
    #region Cast Skill
    /// <summary>
    /// Needs the actor and CurrentSkill set. Returns the subclass Cast result, and on false raises
    /// onCastSkillFailed.
    /// </summary>
    public bool CastSkill(Actor targetActor)
    {
        #region Debug
        if(debug && actor != null && targetActor != null)
        {
            DebugManager.Log("{0} Casting skill {1} to {2}", actor.ToString(), CurrentSkill.Skill, targetActor.ToString());
        }
        #endregion
        
        bool castSuccess = false;

        // Read once so that the same flag feeds both the damage and the Cast call.
        bool isCriticalHit = actor.stats.IsCritical;
        float finalDamage = GetFinalDamage(isCriticalHit, actor.stats.CriticalMultiplier);
        
        // There is no default case, so an unlisted base type leaves castSuccess false and takes
        // the failure path.
        switch(CurrentSkill.Skill.SkillBaseType)
        {
            case SkillType.rowIds.INSTANT:
            {
                // Melee instant skills are cast with projectileMode false.
                bool projectileMode = !CurrentSkill.Skill.IsMelee;
                
                // Aims at the target's body only when the skill needs a target and one is given;
                // otherwise the fire point is both origin and aim.
                if(IsCurrentSkillTargetRequired() && targetActor != null) 
                {
                    castSuccess = ((ActiveSkillInstant)CurrentSkill).Cast(finalDamage, GetFirePoint(), targetActor.GetBodyBase(), isCriticalHit, projectileMode);
                }
                else
                {
                    castSuccess = ((ActiveSkillInstant)CurrentSkill).Cast(finalDamage, GetFirePoint(), GetFirePoint(), isCriticalHit, projectileMode);
                }
                
                break;
            }
            case SkillType.rowIds.PROJECTILE:
            {
                castSuccess = ((ActiveSkillProjectile)CurrentSkill).Cast(finalDamage, GetFirePoint(), targetActor, isCriticalHit);
                break;
            }
            case SkillType.rowIds.RING:
            {
                castSuccess = ((ActiveSkillRing)CurrentSkill).Cast(finalDamage, GetFirePoint(), actor, isCriticalHit);
                break;
            }
            case SkillType.rowIds.CLOCKWISE_PROJECTILE:
            {
                castSuccess = ((ActiveSkillClockwiseProjectile)CurrentSkill).Cast(finalDamage, GetFirePoints(), actor, isCriticalHit);
                break;
            }
            case SkillType.rowIds.RING_PROJECTILE:
            {
                castSuccess = ((ActiveSkillRingProjectile)CurrentSkill).Cast(finalDamage, actor, isCriticalHit);
                break;
            }
            case SkillType.rowIds.RAY:
            {
                // Multi-shot rays split the damage evenly and pass false as the extra argument.
                // For example, 90 damage over 3 shots gives 30 per shot; a single shot uses the
                // five-argument call.
                if(CurrentSkill.Skill.NumberOfShots > 1)
                {
                    finalDamage /= CurrentSkill.Skill.NumberOfShots;
                    
                    castSuccess = ((ActiveSkillRay)CurrentSkill).Cast(finalDamage, 
                                                                      GetFirePoint(), 
                                                                      actor.GetBodyBase(),
                                                                      actor.GetFacingDirection(),
                                                                      isCriticalHit,
                                                                      false);
                }
                else
                {
                    castSuccess = ((ActiveSkillRay)CurrentSkill).Cast(finalDamage, 
                                                                      GetFirePoint(), 
                                                                      actor.GetBodyBase(),
                                                                      actor.GetFacingDirection(),
                                                                      isCriticalHit);
                }
                
                break;
            }
            case SkillType.rowIds.INSTANT_JUMP:
            {
                // Same target choice as INSTANT; OnJumpCompleted is passed in for the skill to
                // call when the jump ends.
                if(IsCurrentSkillTargetRequired() && targetActor != null) 
                {
                    castSuccess = ((ActiveSkillInstantJump)CurrentSkill).Cast(finalDamage, GetFirePoint(), targetActor.GetBodyBase(), actor, isCriticalHit, OnJumpCompleted);
                }
                else
                {
                    castSuccess = ((ActiveSkillInstantJump)CurrentSkill).Cast(finalDamage, GetFirePoint(), GetFirePoint(), actor, isCriticalHit, OnJumpCompleted);
                }
                
                break;
            }
            case SkillType.rowIds.SPRAY:
            {
                // Splits the damage across shots when the count is positive; a zero count keeps
                // the full damage and avoids dividing by zero. For example, 100 damage over 4
                // shots gives 25 each.
                if(CurrentSkill.Skill.NumberOfShots > 0)
                {
                    finalDamage /= CurrentSkill.Skill.NumberOfShots;
                }
                
                castSuccess = ((ActiveSkillSpray)CurrentSkill).Cast(finalDamage, GetFirePoint(), targetActor, isCriticalHit);
                
                break;
            }
        }
        
        //Failed
        if(!castSuccess)
        {
            DebugManager.Log("Failed to cast {0}, stop casting skill now", CurrentSkill.Skill.ToString());

            if(onCastSkillFailed != null) onCastSkillFailed();
        }
        else
        {
            // Only the first successful cast (count 1) starts the countdown, so repeated casts
            // within the duration don't push its end back; DurationOfShots is the wait in seconds.
            if(CurrentSkill.Skill.IsCastSkillByDuration() && CurrentSkill.GetCastCount() == 1)
            {
                StopCoroutine("CountdownCastDuration");
                StartCoroutine("CountdownCastDuration", CurrentSkill.Skill.DurationOfShots);
            }
        }
        
        return castSuccess;
    }
    
    /// <summary>
    /// Only INSTANT and SPRAY skills have cleanup here; the other types pass through unchanged.
    /// Needs CurrentSkill set.
    /// </summary>
    public void StopAllCastingSkills()
    {
        switch(CurrentSkill.Skill.SkillBaseType)
        {
            case SkillType.rowIds.INSTANT:
            {
                ((ActiveSkillInstant)CurrentSkill).Clean();
                break;
            }
            case SkillType.rowIds.SPRAY:
            {
                ((ActiveSkillSpray)CurrentSkill).Clean();
                break;
            }
        }
    }
    #endregion
    
    #region Skill
    public void SetCurrentSkill(ActiveSkillBase newSkillBase)
    {
        CurrentSkill = newSkillBase;
    }
    
    /// <summary>
    /// True when the special skill is ready and not already current; needs SpecialSkill set.
    /// </summary>
    public bool IsSpecialSkillReadyToUse()
    {
        return SpecialSkill.Skill.IsReady && CurrentSkill != SpecialSkill;
    }
    
    public bool IsUsingSpecialSkill()
    {
        return CurrentSkill == SpecialSkill;
    }
    
    public bool IsCurrentSkillTargetRequired()
    {
        return CurrentSkill.Skill.IsTargetRequired;
    }
    #endregion
    
    #region Skill Ready Effect
    /// <summary>
    /// Builds the effect once on the actor's body and replays it afterwards; returns false only
    /// when creation yields null.
    /// </summary>
    public bool PlaySkillReadiedEffect()
    {
        if(onSkillReadyEffectCtrl == null)
        {
            onSkillReadyEffectCtrl = OnReadyController.CreateOnReadyEffect(actor.GetBodyBase(), "OnReadyEffect-Skill");
        }
        
        if(onSkillReadyEffectCtrl != null)
        {
            onSkillReadyEffectCtrl.Play(null);
            return true;
        }
        
        return false;
    }
    
    /// <summary>
    /// Stops the effect but keeps the controller for the next play; returns false if it was never
    /// made or Reset removed it.
    /// </summary>
    public bool StopSkillReadiedEffect()
    {
        if(onSkillReadyEffectCtrl != null)
        {
            onSkillReadyEffectCtrl.Stop();
            return true;
        }
        
        return false;
    }
    #endregion
    
    #region Damage
    /// <summary>
    /// Base damage times the skill's rate, times the multiplier on a critical hit. Damage 50 at
    /// rate 1.5 gives 75, or 150 as a critical with a multiplier of 2.
    /// </summary>
    private float GetFinalDamage(bool isCritical, float criticalMultiplier)
    {
        return actor.stats.Damage * 
               CurrentSkill.Skill.DamageRate * 
               (isCritical ? criticalMultiplier : 1);
    }
    #endregion
    
    #region Coroutines
    /// <summary>
    /// After the duration it raises onCastSkillFailed to end the cast; with no listeners nothing
    /// happens, not even the log.
    /// </summary>
    private IEnumerator CountdownCastDuration(float duration)
    {
        yield return new WaitForSeconds(duration);
        
        if(onCastSkillFailed != null) 
        {
            DebugManager.Log("Casting duration end, stop casting skill {0}", CurrentSkill.Skill.ToString());
            onCastSkillFailed();
        }
    }
    #endregion
    
    #region Skill Modules
    /// <summary>
    /// Looks up the prefab name for the skill type, takes an instance from the pool and parents it
    /// under the container at local origin. Returns null when the pool has nothing, or when the
    /// object lacks an ActiveSkillBase.
    /// </summary>
    private ActiveSkillBase AddSkillObjectToContainer(SkillType.rowIds skillType)
    {
        string prefabName = DataManager.GetSkillTypeByID(skillType)._PrefabName;
        GameObject skillObject = ObjectPoolManager.Instance.GetObjectByName<GameObject>(prefabName, true);
        
        if(skillObject != null)
        {
            skillObject.transform.parent = skillContainer.transform;
            skillObject.transform.localPosition = Vector3.zero;
            return skillObject.GetComponent<ActiveSkillBase>();
        }
        else
        {
            DebugManager.Warning("{0} not found in the pool list", prefabName);
        }
        
        return null;
    }
    
    /// <summary>
    /// Returns the object to the pool and sets the caller's variable to null through ref.
    /// </summary>
    private void RemoveSkillObjectFromContainer(ref ActiveSkillBase skillBase)
    {
        if(skillBase != null)
        {
            ObjectPoolManager.Instance.RemoveObject(skillBase.gameObject);
            skillBase = null;
        }
    }
    #endregion
    
    #region Miscs
    private void CreateSkillContainer()
    {
        GameObject container = new GameObject();
        container.transform.parent = transform;
        container.name = "Skills";
        
        this.skillContainer = container;
    }
    
    /// <summary>
    /// Passed to jump casts: resumes the caster's model animation and shakes the camera.
    /// </summary>
    private void OnJumpCompleted(Actor caster)
    {
        caster.ModelController.ResumeAnimation();
        CameraShake.Instance.Shake();
    }
    #endregion
}
