/*
 * A hero-side actor that adds a special skill and returns to its flag when idle. SetSuperheroData
 * fills the shared actor data and installs the special skill, using ActiveSkill.DefaultSkill when
 * none is given. UseSkill casts an instant skill at once, cutting off any attack in progress.
 * Otherwise it sets a flag that OnUpdate turns into a skill switch once the current attack ends.
 * With no target in sight, the AI walks the hero back to the sign flag and resumes scouting on
 * arrival.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using Google2u;

public class Superhero : Actor {
    /// <summary>
    /// A pending request for the special skill, cleared once that skill is made current or when the
    /// hero is reset.
    /// </summary>
    private bool isUseSkill;

    public void SetSuperheroData(string heroId, int actorId, string name, int level, Stats stats, 
                                 List<string> passiveSkills, ActiveSkill normalAttack, ActiveSkill skillAttack) {

        SetActorData(TeamType.Superhero, heroId, actorId, name, level, stats, passiveSkills, normalAttack);
        if(skillAttack == null) {
            skillAttack = ActiveSkill.DefaultSkill();
        }

        SkillController.SetupSpecialSkill(skillAttack, id);
    }

    public override void SetLevelData(String actorName, int level, Stats stats, ActiveSkill normalAttack) {
        base.SetLevelData(actorName, level, stats, normalAttack);
        // The level cap comes from the hero type parsed from uid. The hero stays upgradeable while
        // below the cap, and the HUD is told whether the cap is reached.
        int canLevelUptoLv = GameUtils.GetHeroCurrentLevelByType(Helper.ParseEnum<Google2u.SuperheroLibrary.rowIds>(uid));
        this.IsUpgradeable = level < canLevelUptoLv;
        HUDController.SetLevel(level, !IsUpgradeable);
    }

    public override void Reset() {
        base.Reset();
        isUseSkill = false;
    }

    public override void Initialize() {
        base.Initialize();
    }

    protected override void OnUpdate() {
        base.OnUpdate();

        // delay using skill until normalAttack done
        if(isUseSkill && !isBusyAttacking) {
            SkillController.SetCurrentSkill(SkillController.SpecialSkill);
            isUseSkill = false;
        }
    }

    protected override void OnDestroy() {
        base.OnDestroy();
    }

    /// <summary>
    /// Always returns true. For instant-cast skills it puts the interrupted current skill on
    /// cooldown and stops the animation, targets self when the skill is self-targeted, and attacks
    /// at once with the AI parked in DoNothing.
    /// </summary>
    public bool UseSkill() {
        isUseSkill = true;

        if(SkillController.SpecialSkill.Skill.IsInstantCast) {
            if(isBusyAttacking) {
                SkillController.CooldownCurrentSkill();
                ModelController.StopAnimation();
            }

            SkillController.SetCurrentSkill(SkillController.SpecialSkill);
            if(SkillController.SpecialSkill.Skill.CheckIsSelfTarget()) {
                currentTarget = this;
            }
            isUseSkill = false;
            ChangeAIState(AIState.DoNothing);
            Attack();
        }

        return true;
    }

    #region AI behaviour
    protected override void AIBehaviourHandler() {
        base.AIBehaviourHandler();

		switch(aiState) {
			case AIState.Scout:
                if(isBusyAttacking) {
                    return;
                }

				if(currentTarget == null) {
					// The found actor is not stored as currentTarget here. It only decides whether
					// the hero heads home, which happens when nothing is found and it isn't
					// already at its post.
					Actor nearestTarget = GetNearestTarget();
					if(nearestTarget == null && !isAtCenterLocation) {
                        ChangeAIState(AIState.BackToOriginalPlace);
					}
				}
				break;

			case AIState.BackToOriginalPlace:
				if(isArrivedDestination) {
                    isAtCenterLocation = true;
                    ChangeAIState(AIState.Scout);
				}
				break;
		}
    }

    protected override bool ChangeAIState(AIState newAIState, bool forceRunTheState = false) {
        var isPass = base.ChangeAIState(newAIState, forceRunTheState);

        if(isPass) {
            switch(newAIState) {
                case AIState.BackToOriginalPlace:
                    // Runs only when the base accepted the state change, and heads for the sign
                    // flag's position.
                    MoveTo(ColliderController.signFlag.transform.GetXY());
                    break;
            }
        }

        return isPass;
    }
    #endregion
}
