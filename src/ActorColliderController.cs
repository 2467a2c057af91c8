/*
 * Tracks which actors are inside an actor's detection ("sign") area and attack area. It listens to
 * collision events from two Flag triggers and keeps the touching actors' ids in two lists.
 * Initialize subscribes the handlers and hides all three flags. Reset clears the lists,
 * unsubscribes and puts the sign flag back in Follow state, so Initialize must follow Reset before
 * the controller is used again. Each collision handler resolves the touching flag to an Actor
 * through its grandparent transform and adds or removes that id; the query methods answer
 * membership questions from the two lists.
 */
using UnityEngine;
using System.Collections.Generic;

public class ActorColliderController : MonoBehaviourEx {

    public Flag bodyFlag;
    public Flag signFlag;
    public Flag attackFlag;

    /// <summary>
    /// Ids of actors currently overlapping the sign flag. The enter handler adds each id at most
    /// once.
    /// </summary>
    public List<int> signActorsId = new List<int>();
    public List<int> attackActorsId = new List<int>();

    void Awake() {
    }

    public void Initialize() {
        signFlag.onCollideEvent += OnSignCollided;
        attackFlag.onCollideEvent += OnAttackCollided;

        bodyFlag.Show = false;
        attackFlag.Show = false;
        signFlag.Show = false;
        bodyFlag.SetSpriteActive(false);
        attackFlag.SetSpriteActive(false);
        signFlag.SetSpriteActive(false);
    }

    public void Reset() {
        if(signActorsId.Count > 0)  { signActorsId.Clear(); }
        if(attackActorsId.Count > 0)  { attackActorsId.Clear(); }

        // Unsubscribing here pairs with the subscription in Initialize. If Initialize runs twice
        // without a Reset between, each handler runs twice per event, and the Contains checks keep
        // the lists free of duplicates.
        signFlag.onCollideEvent -= OnSignCollided;
        attackFlag.onCollideEvent -= OnAttackCollided;

        signFlag.State = Flag.FlagState.Follow;
    }

    public void Clean() {
        Reset();
        // After this both lists are null, so Reset, the queries and the collision handlers throw
        // if they are called again.
        signActorsId = null;
        attackActorsId = null;
    }

    public void SetupFlagsSize(float detectionSize, float attackSize)  {
        UpdateFlagsSize(detectionSize, attackSize);
    }

    public void UpdateFlagsSize(float detectionSize, float attackSize)  {
        signFlag.Size = detectionSize;
        attackFlag.Size = attackSize;
    }

    public void SetSignFlagState(Flag.FlagState flagState) {
        signFlag.State = flagState;
    }

    public void ShowFlags(bool isShow) {
        // Only the sign flag's visibility changes here; the body and attack flags stay hidden as
        // Initialize left them.
        signFlag.Show = isShow;
    }

    public bool CheckSignAreaHasActors() {
        return signActorsId.Count > 0;
    }

    public bool CheckSignAreaHasTeamActors(TeamType ignoreTeam) {
        if(signActorsId.Count > 0) {
            var actorList = signActorsId;
            // Each id is resolved through FactoryController. The first actor whose team differs
            // from ignoreTeam returns true, so an area holding only ignoreTeam members, or nothing
            // at all, gives false.
            foreach(var actorId in actorList) {
                var actor = FactoryController.Instance.GetActorById(actorId);
                if(actor.team != ignoreTeam) {
                    return true;
                }
            }
        }
        return false;
    }

    public bool CheckWithinSignAreaByActorId(int actorId) {
        return signActorsId.Contains(actorId);
    }

    public bool CheckWithinAttackAreaByActorId(int actorId) {
        // An id counts as in attack range only when it is in both lists, so an actor touching the
        // attack flag but outside the sign flag is not reported.
        return attackActorsId.Contains(actorId) && signActorsId.Contains(actorId);
    }

    //Remove actorId manually when killing the actor
    public void RemoveActorId(int actorId) {
        if(attackActorsId.Contains(actorId)) {
            attackActorsId.Remove(actorId);
        }

        if(signActorsId.Contains(actorId)) {
            signActorsId.Remove(actorId);
        }
    }

    public Transform GetBodyBase() {
        return bodyFlag.transform;
    }

    public static Actor GetActorByActorBody(Flag target) {
        return GetActorByActorBody(target.gameObject);
    }

    public static Actor GetActorByActorBody(GameObject target) {
        // The Actor is looked up two levels above the flag in the hierarchy (flag, its parent,
        // then that parent's parent). Null is returned when that object has no Actor.
        var actor = target.transform.parent.parent.GetComponent<Actor>();
        if(actor != null) {
            return actor;
        }
        return null;
    }

    void OnSignCollided(Flag actorBody, bool isEnter) {
        if(actorBody == bodyFlag) {
            //We don't care the collision on body flag
            return;
        }
        // The actor is taken from the flag's grandparent transform. No actor, or an id of zero or
        // below, is treated as not found.
        var actor = GetActorByActorBody(actorBody);
        var actorId = actor != null ? actor.id : 0;
        if(actorId > 0) {
            if(isEnter) {
                // The Contains guard keeps each id once, even if enter is reported again for an
                // actor already listed.
                if(!signActorsId.Contains(actorId)) {
                    signActorsId.Add(actorId);
                }
            } else {
                if(signActorsId.Contains(actorId)) {
                    signActorsId.Remove(actorId);
                }
            }

        } else {
            DebugManager.Warning("Could't find actor id from [{0}]", actorBody);
        }
    }

    void OnAttackCollided(Flag actorBody, bool isEnter) {
        if(actorBody == bodyFlag) {
            //We don't care the collision on body flag
            return;
        }

        var actor = GetActorByActorBody(actorBody);
        var actorId = actor != null ? actor.id : 0;
        // Uses the same resolution, guards and warning as OnSignCollided, applied to
        // attackActorsId.
        if(actorId > 0) {
            if(isEnter) {
                if(!attackActorsId.Contains(actorId)) {
                    attackActorsId.Add(actorId);
                }

            } else {
                if(attackActorsId.Contains(actorId)) {
                    attackActorsId.Remove(actorId);
                }
            }

        } else {
            DebugManager.Warning("Could't find actor id from [{0}]", actorBody);
        }

    }
}
