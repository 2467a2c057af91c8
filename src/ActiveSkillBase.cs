/*
 * Base component for the skill casters: it binds an ActiveSkill and a caster id, gates casts and
 * turns detector results into hits. Most subclass Cast methods call ValidateSkillCast first, then
 * launch an effect or detector and pass it OnInstantAOEDetected or OnExplosionAOEDetected as the
 * callback. Both handlers unpack the detector's arguments and hand them to DetectionHandler, which
 * looks up the caster and calls HitBy on the targets its category allows. castCount tracks casts
 * against NumberOfShots, and targetCount tracks explosion callbacks that hit something.
 * SetActiveSkill must run before Reset or any cast, because both dereference Skill.
 */
using System;
using UnityEngine;

public class ActiveSkillBase : MonoBehaviourEx
{
    public ActiveSkill Skill { get; protected set; }

	public bool IsCasting { get; set; }

	/// <summary>
	/// Clean drops every subscriber by nulling this field.
	/// </summary>
	public Action<Actor, bool> onReady;

	protected int castCount;

	protected int targetCount;

	/// <summary>
	/// -1 means no caster is bound; Reset restores it.
	/// </summary>
	protected int casterId = -1;

	public virtual void Clean()
    {
        this.onReady = null;
    }

    /// <summary>
    /// Clears the counters and the casting flag, then resets the skill's modifiers and readiness.
    /// It throws if no skill has been set.
    /// </summary>
    public virtual void Reset()
    {
        this.casterId = -1;
        this.ResetCastCount();
        this.targetCount = 0;
        this.IsCasting = false;
        this.Skill.Reset();
    }

    /// <summary>
    /// Does nothing here; ActiveSkillRay overrides it to end a running ray.
    /// </summary>
    public virtual void Stop()
    {
    }

    public virtual void SetActiveSkill(ActiveSkill newSkill, int casterId)
    {
        this.Skill = newSkill;
        this.casterId = casterId;
    }

    public virtual int GetCastCount()
    {
        return this.castCount;
    }

    public virtual void ResetCastCount()
    {
        this.castCount = 0;
    }

    /// <summary>
    /// Takes a pooled object named AOEDetector and returns its AOEDetector component. Returns null
    /// when the pool yields nothing, and callers then skip detection.
    /// </summary>
    public static AOEDetector GetAOEDetector()
    {
        GameObject detectorGO = ObjectPoolManager.Instance.GetObjectByName<GameObject>("AOEDetector", true);
        if (detectorGO != null)
        {
            return detectorGO.GetComponent<AOEDetector>();
        }
        return null;
    }

    /// <summary>
    /// Refuses when the skill is not ready, and, for shot-limited skills, once castCount reaches
    /// NumberOfShots. Example: with 3 shots, casts at counts 0, 1 and 2 pass and the fourth is
    /// refused until ResetCastCount. Duration-based skills are not limited here.
    /// </summary>
    protected virtual bool ValidateSkillCast()
    {
        if (!this.Skill.IsReady)
        {
            return false;
        }
        if (this.Skill.IsCastSkillByNumberOfShot())
        {
            if (this.castCount >= this.Skill.NumberOfShots)
            {
                DebugManager.Log("Cast counting reach max of shots {0}, stop casting", this.Skill.NumberOfShots);
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Expects exactly four arguments in this order: detected objects, damage, critical flag,
    /// effect flag. A mismatched type throws at the cast. A MaxTargets of -1 means no cap;
    /// otherwise only the first MaxTargets entries are hit. For example, 5 detected objects with
    /// MaxTargets 3 hits indices 0 to 2.
    /// </summary>
    protected virtual void OnInstantAOEDetected(params object[] args)
    {
        if (args.Length != 4)
        {
            DebugManager.Error("Function \"OnInstantAOEDetected\" arguments length is not correct");
            return;
        }
        GameObject[] detectedObjects = (GameObject[])args[0];
        float damage = (float)args[1];
        bool isCritical = (bool)args[2];
        bool isEffectTriggered = (bool)args[3];
        int numberOfTargets = detectedObjects.Length;
        if (this.Skill.MaxTargets != -1)
        {
            if (numberOfTargets > this.Skill.MaxTargets)
            {
                numberOfTargets = this.Skill.MaxTargets;
            }
        }
        this.DetectionHandler(detectedObjects, numberOfTargets, damage, isCritical, isEffectTriggered);
    }

    /// <summary>
    /// Unlike the instant handler, this caps callbacks rather than objects per callback. Each
    /// callback that hits at least one actor adds one to targetCount, however many actors it hit,
    /// and once targetCount reaches MaxTargets further callbacks are dropped. ActiveSkillRing and
    /// ActiveSkillClockwiseProjectile zero targetCount before starting such a detection.
    /// </summary>
    protected virtual void OnExplosionAOEDetected(params object[] args)
    {
        if (args.Length != 4)
        {
            DebugManager.Error("Function \"OnExplosionAOEDetected\" arguments length is not correct");
            return;
        }
        if (this.Skill.MaxTargets != -1)
        {
            if (this.targetCount >= this.Skill.MaxTargets)
            {
                return;
            }
        }
        GameObject[] detectedObjects = (GameObject[])args[0];
        float damage = (float)args[1];
        bool isCritical = (bool)args[2];
        bool isEffectTriggered = (bool)args[3];
        if (this.DetectionHandler(detectedObjects, detectedObjects.Length, damage, isCritical, isEffectTriggered))
        {
            this.targetCount++;
        }
    }

    /// <summary>
    /// numberOfTargets must not exceed detectedList.Length, and bodies that map to no Actor are
    /// skipped. ALL hits every actor, ALLIANCE hits only the caster's team and OPPONENT hits only
    /// other teams. If the caster lookup gives null, both team cases hit unconditionally with a
    /// null attacker. Any other category hits nobody. Returns true if at least one HitBy call was
    /// made.
    /// </summary>
    protected virtual bool DetectionHandler(GameObject[] detectedList, int numberOfTargets, float damage, bool isCritical, bool isEffectTriggered)
    {
        bool result = false;
        Actor caster = Singleton<FactoryController>.Instance.GetActorById(this.casterId);
        for (int i = 0; i < numberOfTargets; i++)
        {
            GameObject body = detectedList[i];
            Actor target = ActorColliderController.GetActorByActorBody(body);
            if (target != null)
            {
                switch (this.Skill.CategoryToAffect)
                {
                    case Google2u.ActorCategory.rowIds.ALL:
                        // HitBy takes its arguments in this order: attacker, skill, damage,
                        // critical flag, effect flag.
                        target.HitBy(new object[]
                        {
                            caster,
                            this.Skill,
                            damage,
                            isCritical,
                            isEffectTriggered
                        });
                        result = true;
                        break;
                    case Google2u.ActorCategory.rowIds.ALLIANCE:
                        if (caster != null)
                        {
                            if (target.team == caster.team)
                            {
                                target.HitBy(new object[]
                                {
                            caster,
                            this.Skill,
                            damage,
                            isCritical,
                            isEffectTriggered
                                });
                                result = true;
                            }
                        }
                        else
                        {
                            target.HitBy(new object[]
                            {
                            null,
                            this.Skill,
                            damage,
                            isCritical,
                            isEffectTriggered
                            });
                            result = true;
                        }
                        break;
                    case Google2u.ActorCategory.rowIds.OPPONENT:
                        if (caster != null)
                        {
                            if (target.team != caster.team)
                            {
                                target.HitBy(new object[]
                                {
                            caster,
                            this.Skill,
                            damage,
                            isCritical,
                            isEffectTriggered
                                });
                                result = true;
                            }
                        }
                        else
                        {
                            target.HitBy(new object[]
                            {
                            null,
                            this.Skill,
                            damage,
                            isCritical,
                            isEffectTriggered
                            });
                            result = true;
                        }
                        break;
                }
            }
        }
        return result;
    }
}
