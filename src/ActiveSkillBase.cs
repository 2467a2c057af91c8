using System;
using UnityEngine;

/// <summary>
/// Shared state and hit dispatch for every skill caster. castCount limits shots and targetCount
/// limits explosion hits.
/// </summary>
public class ActiveSkillBase : MonoBehaviourEx
{
    public ActiveSkill Skill { get; protected set; }

	public bool IsCasting { get; set; }

	public Action<Actor, bool> onReady;

	protected int castCount;

	protected int targetCount;

	protected int casterId = -1;

	public virtual void Clean()
    {
        this.onReady = null;
    }

    /// <summary>
    /// Requires Skill to be set first, through SetActiveSkill, or the last line throws.
    /// </summary>
    public virtual void Reset()
    {
        this.casterId = -1;
        this.ResetCastCount();
        this.targetCount = 0;
        this.IsCasting = false;
        this.Skill.Reset();
    }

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

    public static AOEDetector GetAOEDetector()
    {
        GameObject objectByName = ObjectPoolManager.Instance.GetObjectByName<GameObject>("AOEDetector", true);
        if (objectByName != null)
        {
            return objectByName.GetComponent<AOEDetector>();
        }
        return null;
    }

    /// <summary>
    /// A cast is refused until the skill is ready. For shot-limited skills it is also refused once
    /// castCount reaches NumberOfShots. Duration-limited skills are not capped here.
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
                DebugManager.Log("Cast counting reach max of shots {0}, stop casting", new object[]
                {
                    this.Skill.NumberOfShots
                });
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// args are detected bodies, damage, crit and effect flag, in that order. The casts throw if
    /// the types differ.
    /// </summary>
    protected virtual void OnInstantAOEDetected(params object[] args)
    {
        if (args.Length != 4)
        {
            DebugManager.Error("Function \"OnInstantAOEDetected\" arguments length is not correct", new object[0]);
            return;
        }
        GameObject[] array = (GameObject[])args[0];
        float num = (float)args[1];
        bool flag = (bool)args[2];
        bool flag2 = (bool)args[3];
        int numberOfTargets = array.Length;
        // -1 means unlimited. Otherwise only the first MaxTargets bodies in detector order are
        // hit.
        if (this.Skill.MaxTargets != -1)
        {
            if (numberOfTargets > this.Skill.MaxTargets)
            {
                numberOfTargets = this.Skill.MaxTargets;
            }
        }
        this.DetectionHandler(array, numberOfTargets, num, flag, flag2);
    }

    /// <summary>
    /// Called repeatedly while an explosion area grows. The MaxTargets cap counts callbacks that
    /// hit someone, not individual actors.
    /// </summary>
    protected virtual void OnExplosionAOEDetected(params object[] args)
    {
        if (args.Length != 4)
        {
            DebugManager.Error("Function \"OnExplosionAOEDetected\" arguments length is not correct", new object[0]);
            return;
        }
        // Once targetCount reaches the cap, later detections from the same cast are ignored until
        // a new cast resets targetCount.
        if (this.Skill.MaxTargets != -1)
        {
            if (this.targetCount >= this.Skill.MaxTargets)
            {
                return;
            }
        }
        GameObject[] array = (GameObject[])args[0];
        float num = (float)args[1];
        bool flag = (bool)args[2];
        bool flag2 = (bool)args[3];
        if (this.DetectionHandler(array, array.Length, num, flag, flag2))
        {
            this.targetCount++;
        }
    }

    /// <summary>
    /// Returns true if at least one actor was hit. Bodies without an actor, or ones filtered out by
    /// team, are skipped.
    /// </summary>
    protected virtual bool DetectionHandler(GameObject[] detectedList, int numberOfTargets, float damage, bool isCritical, bool isEffectTriggered)
    {
        bool result = false;
        // The caster may be gone by the time detection fires. In that case allies and opponents
        // cannot be told apart, so every actor is hit with a null attacker.
        Actor actorById = Singleton<FactoryController>.Instance.GetActorById(this.casterId);
        for (int i = 0; i < numberOfTargets; i++)
        {
            // numberOfTargets must not exceed detectedList.Length, or indexing throws.
            GameObject gameObject = detectedList[i];
            Actor actorByActorBody = ActorColliderController.GetActorByActorBody(gameObject);
            if (actorByActorBody != null)
            {
                // NONE and any other category fall through without hitting.
                switch (this.Skill.CategoryToAffect)
                {
                    case Google2u.ActorCategory.rowIds.ALL:
                        actorByActorBody.HitBy(new object[]
                        {
                            actorById,
                            this.Skill,
                            damage,
                            isCritical,
                            isEffectTriggered
                        });
                        result = true;
                        break;
                    case Google2u.ActorCategory.rowIds.ALLIANCE:
                        if (actorById != null)
                        {
                            if (actorByActorBody.team == actorById.team)
                            {
                                actorByActorBody.HitBy(new object[]
                                {
                            actorById,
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
                            actorByActorBody.HitBy(new object[]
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
                        if (actorById != null)
                        {
                            if (actorByActorBody.team != actorById.team)
                            {
                                actorByActorBody.HitBy(new object[]
                                {
                            actorById,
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
                            actorByActorBody.HitBy(new object[]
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
