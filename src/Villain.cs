/*
 * An enemy actor that walks a list of waypoints, stops to fight targets it finds, and reacts to
 * FEAR and TELEPORT. The waypoints sit on two stacks: nextPathList holds those still ahead, with
 * the next one on top, and previousPathList holds those already reached, with the latest on top.
 * Each arrival moves the top waypoint to the other stack, according to direction, then heads for
 * the new top or ends the walk. Reaching the last forward waypoint raises onArrivedDestination.
 * Targets are the sign actors allowed by the current skill, and for buffer skills only those that
 * need the buff.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using Google2u;

public class Villain : Actor {
    public delegate void OnArrivedDestination(Actor actor);
    /// <summary>
    /// Raised when the forward stack runs out. Cleared in Reset and OnDestroy, so a reset villain
    /// starts with no listeners.
    /// </summary>
    public event OnArrivedDestination onArrivedDestination;

    private int powerOfShieldBreak;
    private Vector2 loot = Vector2.zero; // x = min, y = max

    private Stack<Vector2> nextPathList = new Stack<Vector2>();
    private Stack<Vector2> previousPathList = new Stack<Vector2>();
    /// <summary>
    /// Chooses which stack ArrivedDestination pops and GetNextPath peeks.
    /// </summary>
    private bool isMovingForward = true;

    public void SetVillainData(string villainId, int actorId, string name, int level, Stats stats, 
                               List<string> passiveSkills, ActiveSkill normalAttack, Vector2 loot, int powerOfShieldBreak) {

        SetActorData(TeamType.Villain, villainId, actorId, name, level, stats, passiveSkills, normalAttack);
        this.loot = loot;
        this.powerOfShieldBreak = powerOfShieldBreak;
    }

    public override void Reset() {
        base.Reset();
        onArrivedDestination = null;
        this.loot = Vector2.zero;
        this.nextPathList.Clear();
        this.previousPathList.Clear();
        this.isMovingForward = true;
    }

    /// <summary>
    /// Returns false only for a null array; an empty array leaves both stacks empty. Both stacks
    /// are cleared first, so earlier progress is dropped. Pushing in reverse leaves paths[0] on
    /// top: [A,B,C] is walked A, then B, then C.
    /// </summary>
    public bool SetDestinationPaths(Vector2[] paths) {
        if(paths == null) {
            return false;
        }
        if(nextPathList.Count > 0) {
            nextPathList.Clear();
        }
        if(previousPathList.Count > 0) {
            previousPathList.Clear();
        }
        for(int i = paths.Length - 1; i >= 0; i--) {
            this.nextPathList.Push(paths[i]);
        }
        return true;
    }

    protected override void OnDestroy() {
        this.onArrivedDestination = null;
        this.nextPathList.Clear();
        this.nextPathList = null;
        this.previousPathList.Clear();
        this.previousPathList = null;
        base.OnDestroy();
    }

    void FixedUpdate() {
    }

    public void StartMoving(bool isForward = true, float delay = 0.0f) {
        // Returns when the villain cannot move and still has waypoints left, or when it would move
        // forward with no waypoint left ahead.
        if((!IsMoveable && nextPathList.Count > 0) || (isForward && nextPathList.Count == 0)) {
            return;
        }
        // Moving backward needs at least one reached waypoint to return to.
        if(!isForward && previousPathList.Count == 0) {
            return;
        }
        this.isMovingForward = isForward;
        StartCoroutine("StartMovingWithDelay", delay);
    }

    private IEnumerator StartMovingWithDelay(float delay) {
        // A zero or negative delay still waits until the end of the frame before the state
        // changes.
        if(delay <= 0) {
            yield return new WaitForEndOfFrame();
        } else {
            yield return new WaitForSeconds(delay);
        }
        // Entering MoveToDestination through the override below calls MoveTo toward GetNextPath().
        ChangeAIState(AIState.MoveToDestination, true);
    }

    protected override void ArrivedDestination() {
        base.ArrivedDestination();

        // Assumes the stack being popped holds the waypoint just reached. For path [A,B,C],
        // arriving at A going forward leaves next {B,C} and prev {A}. Going backward from there,
        // arriving at A moves it back, giving next {A,B,C} and an empty prev, so the villain
        // stops.
        if(isMovingForward) {
            previousPathList.Push(nextPathList.Pop());
        } else {
            nextPathList.Push(previousPathList.Pop());
        }

        Vector2 nextLocation = Vector2.zero;
        if(isMovingForward) {
            if(nextPathList.Count > 0) {
                nextLocation = GetNextPath();
                MoveTo(nextLocation);
            } else {
                if(onArrivedDestination != null) {
                    onArrivedDestination(this);
                }
            }
        } else {
            if(previousPathList.Count > 0) {
                nextLocation = GetNextPath();
                MoveTo(nextLocation);
            } else {
                DebugManager.Log("{0} arrived backward destination", this.ToString());
                ChangeAIState(AIState.DoNothing);
            }
        }
    }

    private Vector2 GetNextPath() {
        // Falls back to Vector2.zero, after logging, when the stack for the current direction is
        // empty.
        Vector2 nextPath = Vector2.zero;
        if(isMovingForward && nextPathList.Count > 0) {
            nextPath = nextPathList.Peek();
        } else if(!isMovingForward && previousPathList.Count > 0) {
            nextPath = previousPathList.Peek();
        } else {
            DebugManager.Log("No next path list found in {0}", this.ToString());
        }
        return nextPath;
    }

    private void RestartPath() {
        // Puts every reached waypoint back on the forward stack, which restores the original order
        // with the first waypoint on top.
        while(previousPathList.Count > 0) {
            this.nextPathList.Push(this.previousPathList.Pop());
        }
        this.isMovingForward = true;
    }

    protected override Actor GetNearestTarget() {
        Actor nearestEnemy = null;
        float nearestDistance = float.MaxValue;

        // Copies the collider's id list, so the in-place removals in FilterActorList leave it
        // untouched.
        List<int> actorList = new List<int>(ColliderController.signActorsId);
        actorList = FilterActorList(actorList);

        foreach(int signActorId in actorList) {
            Actor targetActor = FactoryController.Instance.GetActorById(signActorId);
            if(targetActor != null && targetActor.IsAlive() && targetActor.IsTargetable()) {
                // Allows only actors that fit the current skill's category: everyone, the same
                // team, or the other team. A superhero counts only when built in a lane, a villain
                // always. The strict comparison keeps the first found on a tie.
                if( SkillController.CurrentSkill.Skill.CategoryToAffect == ActorCategory.rowIds.ALL ||
                  (SkillController.CurrentSkill.Skill.CategoryToAffect == ActorCategory.rowIds.ALLIANCE && this.team == targetActor.team) ||
                  (SkillController.CurrentSkill.Skill.CategoryToAffect == ActorCategory.rowIds.OPPONENT && this.team != targetActor.team) ) {

                    bool isValidTarget = false;
                    if(targetActor.team == TeamType.Superhero) {
                        Debug.LogWarning("still don't know how to check for flag signed, i think superhero's lina cannot be an target of villain.");
                        if(targetActor.BuiltLocation == LocationType.Lane) {
                            isValidTarget = true;
                        }
                    } else if(targetActor.team == TeamType.Villain) {
                        isValidTarget = true;
                    }

                    if(isValidTarget) {
                        float targetDistance = Vector2.Distance(this.transform.GetXY(), targetActor.transform.GetXY());
                        if(targetDistance < nearestDistance) {
                            nearestEnemy = targetActor;
                            nearestDistance = targetDistance;
                        }
                    }
                }
            }
        }

        return nearestEnemy;
    }

    /// <summary>
    /// Changes and returns the same list. Walking from the end lets RemoveAt drop entries without
    /// skipping the next one.
    /// </summary>
    protected List<int> FilterActorList(List<int> actorList) {
        actorList = IgnoreBufferActor(actorList);

        // Filter special case skill, in order to prevent spells buff an unnecessary object.
        if(SkillController.CurrentSkill.Skill.TypeOfDamage == DamageType.rowIds.BUFFER) {

            for(int i = actorList.Count - 1; i >= 0; i--) {
                int targetActorId = actorList[i];
                Actor targetActor = FactoryController.Instance.GetActorById(targetActorId);

                if(targetActor != null) {
                    switch(SkillController.CurrentSkill.Skill.TypeOfEffect) {
                        case SkillEffect.rowIds.HEAL:
                            // Heal targets already at full HP (a rate of 1.0) are dropped, as are
                            // POWER_UP or SHIELD targets that already carry that effect.
                            if(targetActor.stats.CurrentHPInRate >= 1.0f) {
                                actorList.RemoveAt(i);
                            }
                            break;

                        case SkillEffect.rowIds.POWER_UP:
                        case SkillEffect.rowIds.SHIELD:
                            if(targetActor.HasSameEffect(SkillController.CurrentSkill.Skill.TypeOfEffect)) {
                                actorList.RemoveAt(i);
                            }
                            break;
                    }
                }
            }
        }

        return actorList;
    }

    /// <summary>
    /// For buffer skills, drops actors whose own current skill also deals buffer damage. Actors
    /// missing from the factory, or with no current skill, stay in the list.
    /// </summary>
    private List<int> IgnoreBufferActor(List<int> actorList) {
        if(SkillController.CurrentSkill.Skill.TypeOfDamage != DamageType.rowIds.BUFFER) {
            return actorList;
        }

        for(int i = actorList.Count - 1; i >= 0; i--) {
            int targetActorId = actorList[i];
            var actor = FactoryController.Instance.GetActorById(targetActorId);
            if(actor == null) {
                continue;
            }
            if(actor.SkillController.CurrentSkill == null || SkillController.CurrentSkill == null) {
                continue;
            }
            if(actor.SkillController.CurrentSkill.Skill.TypeOfDamage == SkillController.CurrentSkill.Skill.TypeOfDamage) {
                actorList.RemoveAt(i);
            }
        }

        return actorList;
    }

    public override int GetLoot() {
        // Int Random.Range excludes the max, so loot (2,5) yields 2 to 5. Fractional bounds are
        // truncated first.
        return UnityEngine.Random.Range((int)loot.x, (int)loot.y + 1);// Include the max value too
    }

    public int GetPowerOfShieldBreak() {
        return this.powerOfShieldBreak;
    }

    #region AI Behaviour
    protected override void AIBehaviourHandler() {
        base.AIBehaviourHandler();
        // While walking, the first target found is held up with this villain's id, and the villain
        // switches to Scout to fight it. Once it has no target and isn't attacking, Scout sends it
        // walking again.
        switch(aiState) {
            case AIState.Scout:
                if(isBusyAttacking) {
                    return;
                }

                if(currentTarget == null) {
                    ChangeAIState(AIState.MoveToDestination);
                }
                break;

            case AIState.MoveToDestination:
                if(currentTarget == null) {
                    Actor nearestActor = GetNearestTarget();
                    if(nearestActor != null) {
                        currentTarget = nearestActor;
                        currentTarget.HoldUpByActorId(this.id);
                        ChangeAIState(AIState.Scout);
                    } 
                }
                break;
        }
    }

    protected override void EffectBehaviourHandler(Google2u.SkillEffect.rowIds currentEffect, float effectValue) {
        // True while the effect is active; false is taken to mean the effect has just ended.
        var hasEffect = effectedList.Contains(currentEffect);
        switch(currentEffect) {
            case Google2u.SkillEffect.rowIds.FEAR:
                // While FEAR lasts the villain walks back along its path; when it ends the villain
                // walks forward again.
                if(hasEffect) {
                    // If no waypoint has been reached yet, StartMoving(false) returns without
                    // moving.
                    StartMoving(false);
                }else {
                    StartMoving();
                }
                break;

            case Google2u.SkillEffect.rowIds.TELEPORT:
                if(hasEffect) {
                    // TELEPORT puts the whole path back on the forward stack and moves the villain
                    // to the first waypoint before it starts walking again.
                    RestartPath();
                    var path = GetNextPath();
                    transform.SetXY(path.x, path.y);
                    StartMoving();
                }
                break;
        }
        base.EffectBehaviourHandler(currentEffect, effectValue);
    }

    protected override bool ChangeAIState(AIState newAIState, bool forceRunTheState = false) {
        var isPass = base.ChangeAIState(newAIState, forceRunTheState);

        if(isPass) {
            switch(newAIState) {
                case AIState.MoveToDestination:
                    if(!isMovingForward) {
                        // When retreating, aiState is set to DoNothing right after the change, so
                        // the AI handler's MoveToDestination branch won't pick targets. The MoveTo
                        // below still runs.
                        this.aiState = AIState.DoNothing;
                    }

                    Vector2 nextLocation = GetNextPath();
                    MoveTo(nextLocation);
                    break;
            }
        }

        return isPass;
    }
    #endregion
}
