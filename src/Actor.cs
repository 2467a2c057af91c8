/*
 * Drives one combat unit on the field by running an AI state machine over the unit's own model,
 * collider, skill and HUD components. Each frame, OnUpdate refreshes sorting layers, switches to
 * Die once HP is gone, drops dead targets, and then steps the AI through Scout, SpotTarget,
 * ChaseTarget and DoActionOnTarget. ChangeAIState and ChangeState carry out each transition and
 * pick the animation clip to play. The model controller calls back into the actor when a clip
 * completes or fires an event, and those callbacks cast skills and return the actor to Idle. Hits,
 * timed effects, pooling and cleanup share the stats, target and effect-list fields. Callers must
 * run SetActorData before Initialize, and Reset before the object is reused from the pool.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Google2u;
using DG.Tweening;
using UnityEngine;

[RequireComponent(typeof(ActorColliderController))]
[RequireComponent(typeof(ActorModelController))]
[RequireComponent(typeof(ActorSkillController))]
public class Actor : MonoBehaviourEx
{
	/// <summary>
	/// Never used in the code shown here.
	/// </summary>
	private const string COLLIDER_NAME = "Collider";
	/// <summary>
	/// Size in degrees of one facing sector in the four-way split. In the eight-way split it is the
	/// upper bound of the diagonal sector.
	/// </summary>
	private const float FOUR_ANGLE_PER_SECTION = 45f;
	/// <summary>
	/// Half of a four-way sector. It bounds the straight Up and Down sectors when eight facings are
	/// in use.
	/// </summary>
	private const float EIGHT_ANGLE_PER_SECTION = 22.5f;
	/// <summary>
	/// Seconds the model takes to fade out after the death clip completes.
	/// </summary>
	private const float MODEL_DISAPPEAR_DURATION = 1f;

	/// <summary>
	/// When set, state changes are logged and the public debug fields below are refreshed from live
	/// values every frame.
	/// </summary>
	public bool isDebug = true;
	public ActorState debugActorState = ActorState.Idle;
	public bool isMoveable;
	public LocationType builtLocation;
	public bool activeAIControl;
	public int actorId;
	public int actorHP;
	public AIState debugAIState;
	public List<string> debugPassiveSkills;

	public delegate void OnDeadRemoveDelegate(Actor actor);

	public event OnDeadRemoveDelegate onDead;
	public event OnDeadRemoveDelegate onRemove;

	public ActorModelController ModelController { get; set; }

	public ActorColliderController ColliderController { get; set; }

	public ActorHUDController HUDController { get; set; }

	public ActorSkillController SkillController { get; set; }

	protected FaceDirection faceDirection;
	protected float actionRate = 1f;
	protected ActorState state = ActorState.Idle;
	protected AIState aiState;
	protected Actor currentTarget;
	protected Actor attackingTarget;
	protected Actor lastAttacker;
	protected Vector2 destination = Vector2.zero;
	protected bool isBusyAttacking;
	protected bool isArrivedDestination = true;
	protected bool isAtCenterLocation = true;
	protected bool isAttackChanged;
	/// <summary>
	/// Ids of the actors that currently hold this actor as their target. IsTargetable compares the
	/// count against stats.MaxHoldUp.
	/// </summary>
	protected List<int> holdUpEnemyList = new List<int>();
	/// <summary>
	/// Effects that are active right now, with no duplicates. AddEffect and RemoveEffect keep this
	/// list up to date before EffectBehaviourHandler reads it.
	/// </summary>
	public List<SkillEffect.rowIds> effectedList = new List<SkillEffect.rowIds>();
	/// <summary>
	/// One running timer coroutine per effect type, so that a repeated hit can stop the pending
	/// timer and start a new one.
	/// </summary>
	protected Dictionary<SkillEffect.rowIds, IEnumerator> effectTimers = new Dictionary<SkillEffect.rowIds, IEnumerator>();

	public TeamType team { get; protected set; }

	public string uid { get; protected set; }

	public int id { get; protected set; }

	public string actorName { get; protected set; }

	public int level { get; protected set; }

	public Stats stats { get; protected set; }

	public List<string> passiveSkills { get; protected set; }

	/// <summary>
	/// Zero until Initialize records the sprite scale. Reset restores the scale only after a real
	/// value has been captured.
	/// </summary>
	private Vector3 originScale = Vector3.zero;

	/// <summary>
	/// Reads and writes the rotation of the model transform, not of this actor's root. Without a
	/// model controller the getter returns identity and the setter does nothing.
	/// </summary>
	public Quaternion Rotation
	{
		get
		{
			return (ModelController != null) ? ModelController.transform.rotation : Quaternion.identity;
		}

		set {
			if (ModelController != null)
				ModelController.transform.rotation = value;
		}
	}

	/// <summary>
	/// Reads and writes the sprite scale of the model. Without a model controller the getter
	/// returns one and the setter does nothing.
	/// </summary>
	public Vector3 Scale {
		get{ return ModelController != null ? ModelController.GetSprite().scale : Vector3.one; }
		set {
			if (ModelController != null)
				ModelController.GetSprite().scale = value;
		}
	}

	public LocationType BuiltLocation {
		get{ return builtLocation; }
		set{ builtLocation = value; }
	}

	public bool IsMoveable {
		get{ return isMoveable; }
		set{ isMoveable = value;}
	}

	public bool IsUpgradeable { get; set; }

	/// <summary>
	/// The model controller calls this when a clip finishes. A finished attack ends the skill,
	/// starts its cooldown, falls back to the normal skill, wakes the AI if it was idle, and
	/// returns to Idle. A finished death clip fades the model out instead. Every other state goes
	/// back to Idle.
	/// </summary>
	protected virtual void OnAnimationCompleted()
	{
		switch (state)
		{
			case ActorState.NormalAttack:
			case ActorState.SpecialAttack:
				SkillController.StopCurrentSkill();
				SkillController.CooldownCurrentSkill();

			if (SkillController.IsUsingSpecialSkill())
				SkillController.SetCurrentSkill(SkillController.NormalSkill);

			if (aiState == AIState.DoNothing)
				ChangeAIState(AIState.Scout);

			ChangeState(ActorState.Idle);
				break;
			case ActorState.Die:
				ModelController.DisappearModelSlowly(MODEL_DISAPPEAR_DURATION);
				break;
			default:
				ChangeState(ActorState.Idle);
				break;
		}
	}

	/// <summary>
	/// The model controller calls this on an animation event. In an attack state the event is the
	/// moment the skill is actually cast.
	/// </summary>
	protected virtual void OnAnimationTriggered(string eventInfo)
	{
		switch (state)
		{
			case ActorState.NormalAttack:
			case ActorState.SpecialAttack:

				// A looping clip on a targeted skill re-aims at a target that has moved and
				// replays the clip for the new facing.
				if (attackingTarget != null
					&& ModelController.IsCurrentClipIsLooping()
					&& SkillController.CurrentSkill.Skill.IsTargetRequired)
				{
					ChangeFacingDirection(GetFaceDirectionByDestination(attackingTarget.GetBody().GetXY()));
				    AnimationHandler(state);
				}

				if (SkillController.CastSkill(attackingTarget))
				{
					isBusyAttacking = true;

					// An event tagged "Pause" freezes the clip on this frame while the skill keeps
					// casting.
					if (eventInfo.Equals("Pause"))
					    ModelController.PauseCurrentAnimation();
				}
				else
				{
				    if (isDebug) DebugManager.Log("Skill casting failed");

				    // The state is forced because the actor may already count as Idle, and the
				    // reset of attack flags in ChangeState must still run.
				    ChangeState(ActorState.Idle, forceRunTheState: true);
				}
				break;
		}
	}

	/// <summary>
	/// Locks the detection flag in place or lets it follow the actor again.
	/// </summary>
	public void LockDetectionArea(bool isLock) {
		if (isLock) {
			ColliderController.SetSignFlagState (Flag.FlagState.Lock);
		} else {
			ColliderController.SetSignFlagState (Flag.FlagState.Follow);
		}
	}

	/// <summary>
	/// onDead is cleared after it fires, so listeners hear of the death only once. The death effect
	/// is pulled from the pool only on that first call.
	/// </summary>
	protected void OnDeath()
	{
		if (onDead != null)
		{
			onDead(this);
			onDead = null;

			GameObject onDeadEffectGO = null;
			if (team == TeamType.Superhero)
				onDeadEffectGO = ObjectPoolManager.Instance.GetObjectByName<GameObject>("OnDeadEffect-Superhero", true);
			else
				onDeadEffectGO = ObjectPoolManager.Instance.GetObjectByName<GameObject>("OnDeadEffect-Villain", true);

			if (onDeadEffectGO != null)
			{
				// Parents the effect to the model so it moves with the body and fades with it.
				onDeadEffectGO.transform.parent = this.ModelController.GetModel();
				onDeadEffectGO.transform.localPosition = Vector3.zero;
			}
		}

		// Resumes the animation so that a clip paused or frozen by an effect can play the death
		// clip through.
		ModelController.ResumeAnimation();
		SkillController.StopAllCastingSkills();
	}

	protected void OnCastSkillFailed()
	{
		ModelController.StopAnimation();
	}

	/// <summary>
	/// Collects the required components and wires the model callbacks. Remove is handed over as the
	/// third callback of the model controller.
	/// </summary>
	private void Awake()
	{
		ModelController = GetComponent<ActorModelController>();
		ColliderController = GetComponent<ActorColliderController>();
		HUDController = GetComponent<ActorHUDController>();
		SkillController = GetComponent<ActorSkillController>();
		ModelController.InitializeOnlyOnce(OnAnimationCompleted, OnAnimationTriggered, Remove);
		SkillController.onCastSkillFailed = OnCastSkillFailed;
		if (ModelController.HasAttachPoint)
		{
			List<Transform> points = ModelController.GetAttachPoints();
			// Each attach point is registered as a skill fire point under its transform name.
			foreach (Transform point in points)
			{
				SkillController.SetFirePoint(point.name, point);
			}
		}
	}

	/// <summary>
	/// The order matters here. The death check runs before target cleanup and AI, so a dead actor's
	/// AI request fails in ChangeAIState because IsAlive is false.
	/// </summary>
	protected override void OnUpdate()
	{
		base.OnUpdate();

		LayersHandler();

		ActorBehaviourHandler();
		TargetBehaviourHandler();
		AIBehaviourHandler();

		if (isDebug)
		{
			actorId = id;
			actorHP = stats.CurrentHP;
			debugActorState = state;
			debugAIState = aiState;
			debugPassiveSkills = passiveSkills;
		}
	}

	protected override void OnLateUpdate()
	{
		base.OnLateUpdate();
	}

	/// <summary>
	/// Cleans the model, collider and skill controllers and drops the references to them.
	/// </summary>
	protected virtual void OnDestroy()
	{
		ModelController.Clean();
		ModelController = null;
		ColliderController.Clean();
		ColliderController = null;
		SkillController.Clean();
		SkillController = null;
	}

	/// <summary>
	/// Null stats, passive skills or normal attack are replaced with defaults, so Initialize and
	/// the effect code can assume all three are set.
	/// </summary>
	protected void SetActorData(TeamType team, string uid, int actorId, string actorName, int level, Stats stats, List<string> passiveSkills, ActiveSkill normalAttack)
	{
		if (stats == null)
			stats = Stats.DefaultStats();

		this.passiveSkills = passiveSkills;
		if (this.passiveSkills == null)
			this.passiveSkills = new List<string>();

		if (normalAttack == null)
			normalAttack = ActiveSkill.DefaultSkill();

		this.team = team;
		this.uid = uid;
		id = actorId;

		SetLevelData(actorName, level, stats, normalAttack);
	}

	/// <summary>
	/// Also used on its own to apply new level data. The normal skill is rebuilt with the current
	/// id.
	/// </summary>
	public virtual void SetLevelData(string actorName, int level, Stats stats, ActiveSkill normalAttack)
	{
		this.actorName = actorName;
		this.level = level;
		this.stats = stats;

		SkillController.SetupNormalSkill(normalAttack, id);
	}

	/// <summary>
	/// Reset this instance to release unused resource.
	/// </summary>
	public virtual void Reset()
	{
		team = TeamType.None;
		uid = string.Empty;
		id = 0;
		actorName = string.Empty;
		faceDirection = FaceDirection.None;
		stats = null;
		if (passiveSkills != null)
		{
			passiveSkills.Clear();
			passiveSkills = null;
		}
		state = ActorState.Idle;
		aiState = AIState.DoNothing;

		currentTarget = null;
		attackingTarget = null;
		lastAttacker = null;

		Rotation = Quaternion.identity;
		if (originScale != Vector3.zero)
			Scale = originScale;
		actionRate = 1f;
		IsUpgradeable = false;
		isBusyAttacking = false;
		isArrivedDestination = true;
		isAtCenterLocation = true;
		isAttackChanged = false;

		holdUpEnemyList.Clear();
		effectedList.Clear();

		ModelController.Reset();
		ColliderController.Reset();
		SkillController.Reset();
		HUDController.Reset();

		// Stops the looping damage tweens by id before the id is cleared to zero, because the
		// tween id string contains the actor id.
		DeactivateOvertimeEffect(SkillEffect.rowIds.POISON);
		DeactivateOvertimeEffect(SkillEffect.rowIds.BLEED);

		// Kills any remaining tweens whose target is this actor, which includes the poison and
		// bleed loops.
		DOTween.Kill(this);
	}

	/// <summary>
	/// Initialize will only do once, since called after actor data assigned
	/// </summary>
	public virtual void Initialize()
	{
		// Expects SetActorData to have run already. Stats feeds the flag sizes and the health bar,
		// and an id of 0 or less only produces a warning.
		if (id <= 0)
			DebugManager.Warning(string.Format("{0} has no id", actorName));

		ColliderController.Initialize();
		ColliderController.SetupFlagsSize(stats.DetectionRange, stats.AttackRange);

		// setup HUD
		HUDController.InitHealth(stats.CurrentHP);

		SkillController.Initialize();

		// Set origin scale
		originScale = Scale;

		currentTarget = null;
		ChangeFacingDirection(FaceDirection.Down);
		// Both transitions are forced because the current values may already equal Idle or Scout
		// after Reset, and the entry work of each must still run.
		ChangeState(ActorState.Idle, forceRunTheState: true);
		ChangeAIState(AIState.Scout, forceRunTheState: true);
		// The layer comes from the vertical position, and the health bar follows the same layer as
		// the model.
		int layerValue = ModelController.RefreshModelLayer(transform.GetXY().y);
		HUDController.SetHealthBarLayer(layerValue);
	}

	/// <summary>
	/// Refresh detection area, health and skills
	/// </summary>
	public void Refresh()
	{
		ColliderController.SetupFlagsSize(stats.DetectionRange, stats.AttackRange);
		HUDController.InitHealth(stats.CurrentHP);
		SkillController.Refresh();
	}

	/// <summary>
	/// AI animation handler, functuion can override in child class
	/// </summary>
	/// <param name="newState">New state.</param>
	protected virtual void AnimationHandler(ActorState newState)
	{
		// With a facing of None, or a state not listed here, the name stays empty and
		// PlaySelectedAnimation plays it only if the model reports that clip as available.
		var animationClipName = string.Empty;
		switch (newState)
		{
			case ActorState.Idle:
				switch (faceDirection)
				{
					case FaceDirection.Up: animationClipName = "Back_Idle"; break;
					case FaceDirection.Down: animationClipName = "Front_Idle"; break;
					case FaceDirection.Right:
					case FaceDirection.Left:
					case FaceDirection.UpRight:
					case FaceDirection.DownRight:
					case FaceDirection.DownLeft:
					case FaceDirection.UpLeft: animationClipName = "Side_Idle"; break;
				}
				break;
			case ActorState.Move:
				switch (faceDirection)
				{
					case FaceDirection.Up: animationClipName = "Back_Move"; break;
					case FaceDirection.Down: animationClipName = "Front_Move"; break;
					case FaceDirection.Right:
					case FaceDirection.Left:
					case FaceDirection.UpRight:
					case FaceDirection.DownRight:
					case FaceDirection.DownLeft:
					case FaceDirection.UpLeft: animationClipName = "Side_Move"; break;
				}
				break;
			case ActorState.NormalAttack:
				switch (faceDirection)
				{
					case FaceDirection.Up: animationClipName = "Back_Attack"; break;
					case FaceDirection.Down: animationClipName = "Front_Attack"; break;
					case FaceDirection.Right:
					case FaceDirection.Left: animationClipName = "Side_Attack"; break;
					case FaceDirection.UpRight:
					case FaceDirection.UpLeft: animationClipName = "BackDiagonal_Attack"; break;
					case FaceDirection.DownRight:
					case FaceDirection.DownLeft: animationClipName = "FrontDiagonal_Attack"; break;
				}
				animationClipName = CheckAndUpdateAvailableAnimationClip(animationClipName);
				break;
			case ActorState.SpecialAttack:
				switch (faceDirection)
				{
					case FaceDirection.Up: animationClipName = "Back_Skill"; break;
					case FaceDirection.Down: animationClipName = "Front_Skill"; break;
					case FaceDirection.Right:
					case FaceDirection.Left: animationClipName = "Side_Skill"; break;
					case FaceDirection.UpRight:
					case FaceDirection.UpLeft: animationClipName = "BackDiagonal_Skill"; break;
					case FaceDirection.DownRight:
					case FaceDirection.DownLeft: animationClipName = "FrontDiagonal_Skill"; break;
				}
				// The check runs twice so that a missing diagonal skill clip can fall back two
				// steps. For example, "BackDiagonal_Skill" becomes "Side_Skill", and if that is
				// also missing it becomes "Side_Attack".
				animationClipName = CheckAndUpdateAvailableAnimationClip(animationClipName);
				animationClipName = CheckAndUpdateAvailableAnimationClip(animationClipName);
				break;
			case ActorState.Buff:
				switch (faceDirection)
				{
					case FaceDirection.Up: animationClipName = "Back_Buff"; break;
					case FaceDirection.Down: animationClipName = "Front_Buff"; break;
					case FaceDirection.Right:
					case FaceDirection.Left:
					case FaceDirection.UpRight:
					case FaceDirection.DownRight:
					case FaceDirection.DownLeft:
					case FaceDirection.UpLeft: animationClipName = "Side_Buff"; break;
				}
				break;
			case ActorState.Die:
				switch (faceDirection)
				{
					case FaceDirection.Up: animationClipName = "Back_Die"; break;
					case FaceDirection.Down: animationClipName = "Front_Die"; break;
					case FaceDirection.Right:
					case FaceDirection.Left:
					case FaceDirection.UpRight:
					case FaceDirection.DownRight:
					case FaceDirection.DownLeft:
					case FaceDirection.UpLeft: animationClipName = "Side_Die"; break;
				}
				animationClipName = CheckAndUpdateAvailableAnimationClip(animationClipName);
				break;
			case ActorState.Revive:
				switch (faceDirection)
				{
					case FaceDirection.Up: animationClipName = "Back_Revive"; break;
					case FaceDirection.Down: animationClipName = "Front_Revive"; break;
					case FaceDirection.Right:
					case FaceDirection.Left:
					case FaceDirection.UpRight:
					case FaceDirection.DownRight:
					case FaceDirection.DownLeft:
					case FaceDirection.UpLeft: animationClipName = "Front_Revive"; break;
				}
				break;
		}

		PlaySelectedAnimation(animationClipName);
	}

	/// <summary>
	/// A missing clip is skipped silently and the previous clip keeps playing.
	/// </summary>
	protected virtual void PlaySelectedAnimation(string animationClipName)
	{
		if (ModelController.CheckClipAvailable(animationClipName))
			ModelController.PlayAnimation(animationClipName);
	}

	/// <summary>
	/// Returns the name unchanged if the clip exists. Otherwise it makes one fallback step, from
	/// diagonal to side, from skill to attack, or from die to idle. A name with no fallback comes
	/// back as it was.
	/// </summary>
	private string CheckAndUpdateAvailableAnimationClip(string animationClipName)
	{
		if (ModelController.CheckClipAvailable(animationClipName))
			return animationClipName;

		if (isDebug) DebugManager.Log("{0} not found, replace with others clip", animationClipName);

		switch (animationClipName)
		{
		case "BackDiagonal_Attack":
		case "FrontDiagonal_Attack":
			return "Side_Attack";
		case "BackDiagonal_Skill":
		case "FrontDiagonal_Skill":
			return "Side_Skill";
		case "Side_Skill":
			return "Side_Attack";
		case "Front_Skill":
			return "Front_Attack";
		case "Back_Skill":
			return "Back_Attack";
		case "Back_Die":
			return "Back_Idle";
		case "Front_Die":
			return "Front_Idle";
		case "Side_Die":
			return "Side_Idle";
		}

		return animationClipName;
	}

	/// <summary>
	/// The vector points from the destination to the actor, and Atan2(x, y) measures its angle from
	/// the +y axis. A destination straight below gives 0 degrees (Down), one to the left gives +90
	/// (Left), and one to the right gives -90 (Right).
	/// </summary>
	protected FaceDirection GetFaceDirectionByDestination(Vector2 destinationPoint)
	{
		var dir = transform.GetXY() - destinationPoint;
		var radian = Mathf.Atan2(dir.x, dir.y);
		var faceAngle = radian * Mathf.Rad2Deg;
		var absFaceAngle = Mathf.Abs(faceAngle);

		// Melee and LINE skills use only four facings. Everything else uses eight, with diagonal
		// sectors 22.5 degrees wide on each side.
		if (SkillController.CurrentSkill.Skill.IsMelee || SkillController.CurrentSkill.Skill.TypeOfAOE == AOEType.rowIds.LINE)
		{
			if (faceAngle >= 0f)
			{
				if (absFaceAngle >= 0f && absFaceAngle < FOUR_ANGLE_PER_SECTION) return FaceDirection.Down;
				else if (absFaceAngle >= FOUR_ANGLE_PER_SECTION && absFaceAngle < 135f) return FaceDirection.Left;
				return FaceDirection.Up;
			}

			if (absFaceAngle >= 0f && absFaceAngle < FOUR_ANGLE_PER_SECTION) return FaceDirection.Down;
			else if (absFaceAngle >= FOUR_ANGLE_PER_SECTION && absFaceAngle < 135f) return FaceDirection.Right;
			return FaceDirection.Up;
		}

		if (faceAngle >= 0f)
		{
			if (absFaceAngle >= 0f && absFaceAngle < EIGHT_ANGLE_PER_SECTION)	return FaceDirection.Down;
			else if (absFaceAngle >= EIGHT_ANGLE_PER_SECTION && absFaceAngle < FOUR_ANGLE_PER_SECTION) return FaceDirection.DownLeft;
			else if (absFaceAngle >= FOUR_ANGLE_PER_SECTION && absFaceAngle < 135f)	return FaceDirection.Left;
			else if (absFaceAngle >= 135f && absFaceAngle < 157.5f)	return FaceDirection.UpLeft;
			return FaceDirection.Up;
		}

		// This is the negative-angle half. For example, a destination at (+1, +1) from the actor
		// gives a vector of (-1, -1) and an angle of -135, which falls in [135, 157.5) and gives
		// UpRight.
		if (absFaceAngle >= 0f && absFaceAngle < EIGHT_ANGLE_PER_SECTION) return FaceDirection.Down;
		else if (absFaceAngle >= EIGHT_ANGLE_PER_SECTION && absFaceAngle < FOUR_ANGLE_PER_SECTION) return FaceDirection.DownRight;
		else if (absFaceAngle >= FOUR_ANGLE_PER_SECTION && absFaceAngle < 135f) return FaceDirection.Right;
		else if (absFaceAngle >= 135f && absFaceAngle < 157.5f) return FaceDirection.UpRight;
		return FaceDirection.Up;
	}

	/// <summary>
	/// Enters Die once only. After that, the early return in ChangeState blocks every other state.
	/// </summary>
	protected virtual void ActorBehaviourHandler()
	{
		// State
		if (state != ActorState.Die && !IsAlive())
			ChangeState(ActorState.Die);
	}

	/// <summary>
	/// A target that has died is removed from the collider's id list and released. A looping
	/// targeted cast on it is cut short.
	/// </summary>
	protected virtual void TargetBehaviourHandler()
	{
		if (currentTarget != null && !currentTarget.IsAlive())
		{
			ColliderController.RemoveActorId(currentTarget.id);

			if (state == ActorState.NormalAttack || state == ActorState.SpecialAttack)
			{
				if (ModelController.IsCurrentClipIsLooping() && SkillController.IsCurrentSkillTargetRequired())
				{
					ModelController.StopAnimation();
					SkillController.StopCountdownCastDuration();
				}
			}

			currentTarget = null;
		}
	}

	/// <summary>
	/// Runs one step of the AI state machine per frame. Most branches only request a transition,
	/// and ChangeAIState does the entry work, such as starting a move.
	/// </summary>
	protected virtual void AIBehaviourHandler()
	{
		switch (aiState)
		{
			case AIState.Scout:
				// While a cast is in progress the actor keeps its current target and does not look
				// for another.
				if (isBusyAttacking) return;

				if (!ColliderController.CheckSignAreaHasActors())
				{
					if (currentTarget != null) currentTarget.RemoveHoldUpOfActorId(id);
					currentTarget = null;
				}
				else
				{
					if (currentTarget == null)
					{
						var nearestActor = GetNearestTarget();

						if (nearestActor != null)
						{
							currentTarget = nearestActor;
							// Registers this actor in the target's hold-up list. Every path that
							// drops the target calls RemoveHoldUpOfActorId, which keeps the
							// target's IsTargetable count correct.
							currentTarget.HoldUpByActorId(id);
							ChangeAIState(AIState.SpotTarget);
						}
					}
					else
					{
						if (ColliderController.CheckWithinSignAreaByActorId(currentTarget.id))
						{
							ChangeAIState(AIState.SpotTarget);
						}
						else
						{
							currentTarget.RemoveHoldUpOfActorId(id);
							currentTarget = null;
						}
					}
				}
				break;
			case AIState.SpotTarget:
				if (currentTarget == null)
				{
					ChangeAIState(AIState.Scout);
				}
				else
				{
					if (ColliderController.CheckWithinSignAreaByActorId(currentTarget.id))
					{
						if (!ColliderController.CheckWithinAttackAreaByActorId(currentTarget.id))
						{
							// An actor that cannot move waits in SpotTarget until the target walks
							// into attack range or leaves sign range.
							if (!IsMoveable) return;
							ChangeAIState(AIState.ChaseTarget);
						}
						else
						{
							ChangeAIState(AIState.DoActionOnTarget);
						}
					}
					else
					{
						ChangeAIState(AIState.Scout);
					}
				}
				break;
			// MoveTo is called only on entry in ChangeAIState, so the chase heads for where the
			// target stood at that moment. This branch only checks the ranges each frame.
			case AIState.ChaseTarget:
				if (currentTarget == null)
				{
					ChangeAIState(AIState.Scout);
				}
				else
				{
					if (!ColliderController.CheckWithinSignAreaByActorId(currentTarget.id))
					{
						ChangeAIState(AIState.Scout);
					}
					else
					{
						if (ColliderController.CheckWithinAttackAreaByActorId(currentTarget.id))
						{
							ChangeAIState(AIState.DoActionOnTarget);
						}
					}
				}
				break;
			case AIState.DoActionOnTarget:
				if (currentTarget == null)
				{
					ChangeAIState(AIState.Scout);
				}
				else
				{
					if (!isBusyAttacking)
					{
						// If the skill is not ready, the actor goes back to SpotTarget, which
						// re-enters DoActionOnTarget on a later frame. Each entry to
						// DoActionOnTarget stops movement and sets Idle.
						if (SkillController.CurrentSkill.Skill.IsReady && !SkillController.CurrentSkill.IsCasting)
						{
							Attack();
						}
						else
						{
							ChangeAIState(AIState.SpotTarget);
						}
					}
					else if (!SkillController.CurrentSkill.Skill.CheckIsSelfTarget() && !ColliderController.CheckWithinSignAreaByActorId(currentTarget.id))
					{
						ModelController.StopAnimation();
						currentTarget.RemoveHoldUpOfActorId(id);
						currentTarget = null;
					}
				}
				break;
		}
	}

	/// <summary>
	/// Called right after effectedList changes, so hasEffect is true when the effect was just added
	/// and false when it was just removed. Each add must be matched by a remove with the same value
	/// for the stat changes to cancel out.
	/// </summary>
	protected virtual void EffectBehaviourHandler(SkillEffect.rowIds currentEffect, float effectValue)
	{
		var hasEffect = effectedList.Contains(currentEffect);
		switch (currentEffect)
		{
			case SkillEffect.rowIds.STUN:
				if (hasEffect)
				{
					if (isBusyAttacking) ModelController.StopAnimation();
					ChangeAIState(AIState.DoNothing);
				}
				else
				{
					ChangeAIState(AIState.Scout);
				}
				break;
			case SkillEffect.rowIds.SLOW:
				if (hasEffect)
				{
					// For example, a modifier of 1 with a 0.3 slow becomes 0.7, and removal brings
					// it back to 1. The walk animation speed follows the modifier.
					stats.MovementSpeedModifier -= effectValue;
				}
				else
				{
					stats.MovementSpeedModifier += effectValue;
				}
				ModelController.MovingAnimationPlaybackSpeed = stats.MovementSpeedModifier;
				ModelController.UpdateCurrentAnimationPlaybackSpeed();
				break;
			case SkillEffect.rowIds.DIZZY:
				if (hasEffect)
				{
					stats.AttackRateModifier -= effectValue;
					stats.MovementSpeedModifier -= effectValue;
				}
				else
				{
					stats.AttackRateModifier += effectValue;
					stats.MovementSpeedModifier += effectValue;
				}
				// The cooldown scales by the inverse of the attack rate, so an AttackRate of 2
				// gives a modifier of 0.5.
				SkillController.SetCooldownModifier(1f / stats.AttackRate);
				ModelController.MovingAnimationPlaybackSpeed = stats.MovementSpeedModifier;
				ModelController.UpdateCurrentAnimationPlaybackSpeed();
				break;
			case SkillEffect.rowIds.FREEZE:
				if (hasEffect)
				{
					ModelController.PauseCurrentAnimation();
					if(isBusyAttacking) ModelController.StopAnimation();
					ChangeAIState(AIState.DoNothing);
				}
				else
				{
					ModelController.ResumeAnimation();
					ChangeAIState(AIState.Scout);
				}
				break;
			case SkillEffect.rowIds.BLEED:
			case SkillEffect.rowIds.POISON:
				if (hasEffect)
				{
					ActivateOvertimeEffect(currentEffect, effectValue);
				}
				else
				{
					DeactivateOvertimeEffect(currentEffect);
				}
				break;
			// Heal happens once, on add, and nothing is undone on removal. For example, 0.2 on a
			// MaxHP of 500 adds 100 HP.
			case SkillEffect.rowIds.HEAL:
			    if (hasEffect)
			    {
			        var hp = (int) (stats.MaxHP*effectValue);
                    stats.AddHP(hp);
                }
				break;
			case SkillEffect.rowIds.POWER_UP:
				if (hasEffect)
				{
					SkillController.AddMinusDamageModifier(effectValue);
				}
				else
				{
					SkillController.AddMinusDamageModifier(effectValue * -1f);
				}
				break;
			case SkillEffect.rowIds.POWER_DOWN:
				if (hasEffect)
				{
					SkillController.AddMinusDamageModifier(effectValue * -1f);
				}
				else
				{
					SkillController.AddMinusDamageModifier(effectValue);
				}
				break;
			case SkillEffect.rowIds.SHIELD:
				if (hasEffect)
				{
					stats.SetShield((int)effectValue);
				}
				else
				{
					stats.SetShield(0);
					HUDController.RemoveEffectOnActor(currentEffect);
				}
				break;
			case SkillEffect.rowIds.FEAR:
				break;
			case SkillEffect.rowIds.TELEPORT:
				break;
			case SkillEffect.rowIds.INVULNERABLE:
				// Invulnerable has no stat change of its own. ValidateDamage checks effectedList
				// for it on every hit.
				if (!hasEffect)
				{
					HUDController.RemoveEffectOnActor(currentEffect);
				}
				break;
		}

		// The effect icon on the HUD follows every add and every remove, including effects with no
		// other action.
		if (hasEffect)
		{
			HUDController.AddEffectIcon(currentEffect);
		}
		else
		{
			HUDController.RemoveEffectIcon(currentEffect);
		}
	}

	/// <summary>
	/// Changes the state of Actor
	/// </summary>
	/// <param name="newState">New state.</param>
	/// <param name="forceRunTheState">If set to <c>true</c> force run the state.</param>
	protected virtual void ChangeState(ActorState newState, bool forceRunTheState = false)
	{
		if (isDebug) DebugManager.Log(string.Format("[{0}] changing state from [{1}] to [{2}]", actorName, state, newState));

		if (!forceRunTheState && state == newState)
			return;

		switch (state)
		{
			case ActorState.Move:
				StopMove();
				break;
			case ActorState.Die:
				return;
		}

		switch (newState)
		{
			case ActorState.Idle:
				attackingTarget = null;
				isBusyAttacking = false;
				break;
			case ActorState.Move:
				// Returns before the state is written, so an actor that cannot move stays in its
				// current state.
				if (!IsMoveable)
					return;
				break;
			case ActorState.NormalAttack:
			case ActorState.SpecialAttack:
				// The target is fixed at the start of the attack, so OnAnimationTriggered casts at
				// this target even if currentTarget changes later.
				attackingTarget = currentTarget;
				if (SkillController.IsCurrentSkillTargetRequired() && currentTarget != null)
				{
					ChangeFacingDirection(GetFaceDirectionByDestination(currentTarget.transform.GetXY()));
				}
				break;
			case ActorState.Die:
				if (currentTarget != null) currentTarget.RemoveHoldUpOfActorId(id);
				StopAllActions();
				// Runs OnDeath before the AI change. ChangeAIState then returns false, because
				// IsAlive is already false and the Idle transition is skipped.
				OnDeath();
				ChangeAIState(AIState.DoNothing);
				break;
		}

		state = newState;
		AnimationHandler(newState);
	}

	/// <summary>
	/// Changes the AI state of Actor
	/// </summary>
	/// <param name="newAIState">New AI state.</param>
	protected virtual bool ChangeAIState(AIState newAIState, bool forceRunTheState = false)
	{
		if (!IsAlive()) return false;

		if (!activeAIControl && newAIState != AIState.DoNothing)
		{
			ChangeAIState(AIState.DoNothing);
			return false;
		}

		if (isDebug) DebugManager.Log(string.Format("[{0}] changing AI state from [{1}] to [{2}]", actorName, aiState, newAIState));

		if (!forceRunTheState && aiState == newAIState) return false;

		switch (newAIState)
		{
			case AIState.DoNothing:
				ChangeState(ActorState.Idle);
				break;
			case AIState.Scout:
				break;
			case AIState.SpotTarget:
				break;
			// Needs currentTarget to be set. The SpotTarget branch only asks for ChaseTarget when
			// it is.
			case AIState.ChaseTarget:
				isAtCenterLocation = false;
				MoveTo(currentTarget.transform.GetXY());
				break;
			case AIState.DoActionOnTarget:
				StopMove();
				ChangeState(ActorState.Idle);
				break;
		}

		aiState = newAIState;

		return true;
	}

	/// <summary>
	/// Change actor facing direction
	/// </summary>
	/// <param name="newFacingDirection">New facing direction.</param>
	protected void ChangeFacingDirection(FaceDirection newFacingDirection)
	{
		if (faceDirection == newFacingDirection) return;

		if (isDebug) DebugManager.Log(string.Format("Facing direction from [{0}] to [{1}]", faceDirection, newFacingDirection));

		switch (newFacingDirection)
		{
			case FaceDirection.Up:
				break;
			case FaceDirection.Down:
				break;
			case FaceDirection.Left:
			case FaceDirection.DownLeft:
			case FaceDirection.UpLeft:
				ModelController.GetSprite().FlipX = true;
				break;
			case FaceDirection.Right:
			case FaceDirection.UpRight:
			case FaceDirection.DownRight:
				ModelController.GetSprite().FlipX = false;
				break;
		}

		faceDirection = newFacingDirection;
	}

	/// <summary>
	/// Starts a one-second looping tween that moves actorId to its current value. It only serves as
	/// a timer: the step callback deals the damage once per second. The id string, such as "POISON"
	/// plus the actor id, lets DeactivateOvertimeEffect kill it.
	/// </summary>
	public void ActivateOvertimeEffect(SkillEffect.rowIds effectType, float effectValue)
	{
		switch (effectType)
		{
			case SkillEffect.rowIds.POISON:
				DOTween.To(()=> actorId, x=> actorId = x, actorId, 1f)
						.SetLoops(-1)
						.OnStepComplete(()=> OnPoisonOvertimeTriggered(effectValue))
						.SetId(effectType.ToString() + id)
						.SetTarget(this);
				break;
			case SkillEffect.rowIds.BLEED:
				DOTween.To(()=> actorId, x=> actorId = x, actorId, 1f)
						.SetLoops(-1)
						.OnStepComplete(()=> OnBleedOvertimeTriggered(effectValue))
						.SetId(effectType.ToString() + id)
						.SetTarget(this);
				break;
		}
	}

	protected void DeactivateOvertimeEffect(SkillEffect.rowIds effectType)
	{
		DOTween.Kill(effectType.ToString() + id);
	}

	/// <summary>
	/// Damage is a share of MaxHP, capped so the tick never takes more than CurrentHP - 1. For
	/// example, MaxHP 1000 at 0.05 gives 50, but at 30 HP the predicted HP is -20, so 29 is taken
	/// instead.
	/// </summary>
	private void OnPoisonOvertimeTriggered(float effectValue)
	{
		if (isDebug) DebugManager.Log("Poison overtime triggered, minus HP by {0:P})", effectValue);

		var modifyHP = (int)(stats.MaxHP * effectValue);
		var predictHP = stats.CurrentHP - modifyHP;

		if (predictHP <= 0)
			modifyHP = Mathf.Max(stats.CurrentHP - 1, 0);

		stats.MinusHP(modifyHP);
		HUDController.SetHealth(stats.CurrentHP);
	}

	/// <summary>
	/// Damage is a share of current HP, so each tick is smaller than the last. For example, 200 HP
	/// at 0.1 takes 20, then 18. The cast to int floors the value, so once the product drops below
	/// 1 a tick takes nothing.
	/// </summary>
	private void OnBleedOvertimeTriggered(float effectValue)
	{
		if (isDebug) DebugManager.Log("Bleed overtime triggered, minus HP by {0:P})", effectValue);

		var modifyHP = (int)(stats.CurrentHP * effectValue);
		stats.MinusHP(modifyHP);
		HUDController.SetHealth(stats.CurrentHP);
	}

	/// <summary>
	/// Only a moving actor changes its vertical position, so the sorting layer is recalculated only
	/// in Move.
	/// </summary>
	protected void LayersHandler()
	{
		switch (state)
		{
			case ActorState.Move:
				var layerValue = ModelController.RefreshModelLayer(transform.GetXY().y);
				HUDController.SetHealthBarLayer(layerValue);
				break;
		}
	}

	protected virtual void StopAllActions()
	{
		SkillController.StopAllSkillCoroutines();
		StopAllCoroutines();
	}

	public void Stop()
	{
		ChangeAIState(AIState.DoNothing);
	}

	public void ContinueAction()
	{
		ChangeAIState(AIState.Scout);
	}

	/// <summary>
	/// False before stats are assigned and after Reset, and also while the game object is inactive,
	/// whatever the HP is.
	/// </summary>
	public bool IsAlive()
	{
		if(stats == null) return false;
		if (gameObject.activeSelf && stats.CurrentHP > 0) return true;
		return false;
	}

	public Transform GetBody()
	{
		return ModelController.GetBody();
	}

	public Transform GetBodyBase()
	{
		return ColliderController.GetBodyBase();
	}

	public FaceDirection GetFacingDirection()
	{
		return faceDirection;
	}

	/// <summary>
	/// Values of zero or below are clamped to 0.01.
	/// </summary>
	public void SetActionSpeed(float newRate)
	{
		actionRate = newRate;
		if (actionRate <= 0f)
			actionRate = 0.01f;
	}

	public void ExcludeTargetActorId(int targetActorId)
	{
		ColliderController.RemoveActorId(targetActorId);
	}

	public void HoldUpByActorId(int actorId)
	{
		if (!holdUpEnemyList.Contains(actorId)) holdUpEnemyList.Add(actorId);
	}

	public void RemoveHoldUpOfActorId(int actorId)
	{
		if (holdUpEnemyList.Contains(actorId)) holdUpEnemyList.Remove(actorId);
	}

	public int GetNumberOfHoldUpActors()
	{
		return holdUpEnemyList.Count;
	}

	/// <summary>
	/// A MaxHoldUp of -1 means any number of attackers may hold this actor. Otherwise it is
	/// targetable while fewer actors hold it than the limit allows.
	/// </summary>
	public bool IsTargetable()
	{
		return stats.MaxHoldUp == -1f || holdUpEnemyList.Count < stats.MaxHoldUp;
	}

	/// <summary>
	/// Public entry point. The z value is dropped.
	/// </summary>
	public void MoveTo(Vector3 newDestination)
	{
		MoveTo(new Vector2(newDestination.x, newDestination.y));
	}

	/// <summary>
	/// The coroutine is started by name so that StopMove can stop it by name. Facing is set and the
	/// current clip replayed before the state change, because ChangeState(Move) does nothing if the
	/// state is already Move.
	/// </summary>
	protected void MoveTo(Vector2 newDestination)
	{
		StopMove();
		destination = newDestination;
		ChangeFacingDirection(GetFaceDirectionByDestination(destination));
		AnimationHandler(state);

		StartCoroutine("MoveToDestination", destination);

		ChangeState(ActorState.Move);
	}

	public virtual void StopMove()
	{
		StopCoroutine("MoveToDestination");
	}

	/// <summary>
	/// Each frame the Lerp fraction is speed times deltaTime divided by the remaining distance, so
	/// the actor moves about speed times deltaTime units. For example, a speed of 2, a frame of
	/// 0.02 and a distance of 4 give a fraction of 0.01 and a step of 0.04.
	/// </summary>
	protected IEnumerator MoveToDestination(Vector2 destinationPoint)
	{
		isArrivedDestination = false;

		var distance = Vector2.Distance(transform.GetXY(), destinationPoint);
		// The condition uses the distance measured before the last step, so one extra frame runs
		// after arrival. On that frame the fraction is above 1 and Lerp clamps it, which keeps the
		// position on the destination.
		while (distance > 0f)
		{
			distance = Vector2.Distance(transform.GetXY(), destinationPoint);

			var newPosition = Vector2.Lerp(transform.GetXY(), destinationPoint, stats.MovementSpeed * Time.deltaTime / distance);

			transform.SetXY(newPosition.x, newPosition.y);

			yield return 0;
		}

		ArrivedDestination();
	}

	protected virtual void ArrivedDestination()
	{
		isArrivedDestination = true;
		ChangeState(ActorState.Idle);
	}

	/// <summary>
	/// Picks the closest actor in sign range that is alive, below its hold-up limit, and on a side
	/// the current skill can affect: any team for ALL, the same team for ALLIANCE, another team for
	/// OPPONENT. Returns null when none qualifies.
	/// </summary>
	protected virtual Actor GetNearestTarget()
	{
		Actor nearestTarget = null;
		var minDistance = float.MaxValue;
		var actorsInSignList = ColliderController.signActorsId;
		foreach (var actorId in actorsInSignList)
		{
			var actor = Singleton<FactoryController>.Instance.GetActorById(actorId);
			if (actor != null && actor.IsAlive() && actor.IsTargetable())
			{
				if(SkillController.CurrentSkill.Skill.CategoryToAffect == ActorCategory.rowIds.ALL
					|| (SkillController.CurrentSkill.Skill.CategoryToAffect == ActorCategory.rowIds.ALLIANCE && team == actor.team)
					|| (SkillController.CurrentSkill.Skill.CategoryToAffect == ActorCategory.rowIds.OPPONENT && team != actor.team))
				{
					var distance = Vector2.Distance(transform.GetXY(), actor.transform.GetXY());
					if (distance < minDistance)
					{
						nearestTarget = actor;
						minDistance = distance;
					}
				}
			}
		}

		return nearestTarget;
	}

	/// <summary>
	/// Forced so that an attack directly after another one still runs its entry work and restarts
	/// the clip.
	/// </summary>
	public virtual void Attack()
	{
		if (isDebug) DebugManager.Log("{0} cast skill", ToString());

		if(SkillController.IsUsingSpecialSkill())
		{
			ChangeState(ActorState.SpecialAttack, forceRunTheState: true);
		}
		else
		{
			ChangeState(ActorState.NormalAttack, forceRunTheState: true);	
		}
	}

	/// <summary>
	/// The arguments must be, in order: the attacker (may be null), the ActiveSkill, the damage as
	/// a boxed float, the critical flag and the effect-trigger flag. Unboxing needs the exact boxed
	/// types, so an int in the damage slot throws.
	/// </summary>
	public virtual void HitBy(params object[] args)
	{
		if (args.Length != 5)
		{
			DebugManager.Error("Function \"HitBy\" arguments length is not correct");
			return;
		}

		var attackingActor = (Actor)args[0];
		var skill = (ActiveSkill) args[1];
		var inDamage = (float)args[2];
		var isCriticalHit = (bool)args[3];
		var isTriggerEffect = (bool)args[4];

		if (isDebug) DebugManager.Log("{0} hit by {1} - by skill {2}(dmg={3}{4},effect={5})",
				ToString(), attackingActor != null ? attackingActor.ToString() : "someone (Removed from game)", skill.ToString(), 
				inDamage, isCriticalHit ? " CRITICAL" : string.Empty, isTriggerEffect ? skill.TypeOfEffect.ToString() : "No trigger");

		// The on-hit visuals play even for a dead actor. Only a living actor changes HP.
		if (!IsAlive()) return;

		var isSpecialEffect = isCriticalHit || isTriggerEffect;
		var onHitController = OnHitController.ShowOnHitEffect(GetBody(), skill.OnHitPrefabName, isSpecialEffect, null);
		var onHitEffectGO = onHitController == null ? null : onHitController.gameObject;

		switch (skill.TypeOfDamage)
		{
			case DamageType.rowIds.BUFFER:
				inDamage = ValidateBuffer(inDamage);
				// Fractional damage and healing are truncated by the cast to int.
				stats.AddHP((int)inDamage);
				break;
			case DamageType.rowIds.DAMAGE:
				inDamage = ValidateDamage(inDamage);
				stats.MinusHP((int)inDamage);
				// If this hit used up the shield, the shield effect is removed now instead of
				// waiting for its timer.
				if (HasSameEffect(SkillEffect.rowIds.SHIELD) && !stats.HasShield())
					RemoveEffect(SkillEffect.rowIds.SHIELD, 0f);
				break;
		}

		HUDController.SetHealth(stats.CurrentHP);

		lastAttacker = attackingActor;

		HandleEffectControl(isTriggerEffect, skill.TypeOfEffect, skill.EffectValue, skill.EffectDuration, onHitEffectGO);
	}

	/// <summary>
	/// A hook for subclasses. It returns the heal amount unchanged here.
	/// </summary>
	protected virtual float ValidateBuffer(float currentDamage)
	{
		return currentDamage;
	}

	/// <summary>
	/// Any hit on an actor with Invulnerable deals zero damage. A subclass can add other
	/// reductions.
	/// </summary>
	protected virtual float ValidateDamage(float currentDamage)
	{
		foreach (var effect in effectedList)
		{
			switch (effect)
			{
				case SkillEffect.rowIds.INVULNERABLE:
					return 0f;
			}
		}

		return currentDamage;
	}

	/// <summary>
	/// Only triggered effects that the actor is not immune to are applied. A repeat hit stops the
	/// pending timer before starting a new one, so the old removal never runs. Because AddEffect
	/// ignores duplicates, the effect keeps the value it was first applied with, and only the
	/// duration starts over.
	/// </summary>
	protected virtual void HandleEffectControl(bool isTriggered, SkillEffect.rowIds effectType,
		float effectValue, float duration, GameObject onHitEffectGO)
	{
		if (effectType == SkillEffect.rowIds.NONE)
			return;

		if (isTriggered)
		{
			if (CheckIsImmuneEffect(effectType))
			{
				if (isDebug) DebugManager.Log("{0} has immune of effect {1}", ToString(), effectType);
				return;
			}

			// The on-body visual of an existing shield or invulnerability is removed so that the
			// new hit's visual can replace it.
			if (HasSameEffect(effectType))
			{
				switch (effectType)
				{
					case SkillEffect.rowIds.SHIELD:
					case SkillEffect.rowIds.INVULNERABLE:
						HUDController.RemoveEffectOnActor(effectType);
						break;
				}
			}

			IEnumerator effectTimer;
			if (effectTimers.TryGetValue(effectType, out effectTimer)) StopCoroutine(effectTimer);
			effectTimers[effectType] = WaitForEffectTrigger(duration, effectType, effectValue, onHitEffectGO);
			StartCoroutine(effectTimers[effectType]);
		}
	}

	/// <summary>
	/// Applies the effect, waits for the duration, then removes it. If this coroutine is stopped
	/// early, the second call never happens.
	/// </summary>
	protected virtual IEnumerator WaitForEffectTrigger(float duration, SkillEffect.rowIds effectType, float effectValue, GameObject onHitEffectGO)
	{
		OnEffectTriggered(effectType, effectValue, true, onHitEffectGO);

		yield return new WaitForSeconds(duration);

		OnEffectTriggered(effectType, effectValue, false, onHitEffectGO);
	}

	protected void OnEffectTriggered(SkillEffect.rowIds effectType, float effectValue, bool isAddEffect, GameObject onHitEffectGO)
	{
		KeepSpecificOnHitEffect(effectType, onHitEffectGO, isAddEffect);

		if (isAddEffect)
		{
			AddEffect(effectType, effectValue);
		}
		else
		{
			RemoveEffect(effectType, effectValue);
		}
	}

	/// <summary>
	/// Sometimes some effect need trigger longer than other skill's on hit effect, 
	/// kepp only this effect for the specific effect time.
	/// </summary>
	/// <param name="effectType">Effect type.</param>
	/// <param name="onHitEffectGO">On hit effect GO.</param>
	/// <param name="isAddEffect">If set to <c>true</c> is add effect.</param>
	protected void KeepSpecificOnHitEffect(SkillEffect.rowIds effectType, GameObject onHitEffectGO, bool isAddEffect)
	{
		switch (effectType)
		{
			case SkillEffect.rowIds.SHIELD:
			case SkillEffect.rowIds.INVULNERABLE:
				if (isAddEffect)
				{
					HUDController.AddEffectOnActor(effectType, onHitEffectGO);
				}
				else
				{
					HUDController.RemoveEffectOnActor(effectType);
				}
				break;
		}
	}

	/// <summary>
	/// Adding an effect already in the list does nothing, so the stat change in
	/// EffectBehaviourHandler is not applied twice.
	/// </summary>
	public void AddEffect(SkillEffect.rowIds newEffect, float effectValue)
	{
		if (newEffect == SkillEffect.rowIds.NONE)
			return;

		if (!effectedList.Contains(newEffect))
		{
			effectedList.Add(newEffect);
			EffectBehaviourHandler(newEffect, effectValue);
		}
	}

	/// <summary>
	/// Removing an effect that is not in the list does nothing, which stops a late timer from
	/// undoing a stat change twice.
	/// </summary>
	public void RemoveEffect(SkillEffect.rowIds currentEffect, float effectValue)
	{
		if (currentEffect == SkillEffect.rowIds.NONE)
			return;

		if (effectedList.Contains(currentEffect))
		{
			effectedList.Remove(currentEffect);
			EffectBehaviourHandler(currentEffect, effectValue);
		}
	}

	/// <summary>
	/// Immunity is a passive skill whose name equals the effect's enum name, for example "STUN".
	/// </summary>
	public bool CheckIsImmuneEffect(SkillEffect.rowIds effect)
	{
		return passiveSkills.Contains(effect.ToString());
	}

	public bool HasSameEffect(SkillEffect.rowIds effect)
	{
		return effectedList.Contains(effect);
	}

	/// <summary>
	/// Stops coroutines, clears collider tracking, tells onRemove listeners once and returns the
	/// object to the pool with no delay.
	/// </summary>
	private void Remove()
	{
		StopAllActions();
		ColliderController.Reset();

		if (onRemove != null)
		{
			onRemove(this);
			onRemove = null;
		}

		ObjectPoolManager.Instance.RemoveObject(gameObject, 0f);
	}

	public void InstantDie()
	{
		ChangeState(ActorState.Die);
	}

	/// <summary>
	/// Stops casts first, because Remove itself only stops coroutines.
	/// </summary>
	public void RemoveImmediately()
	{
		SkillController.StopAllCastingSkills();
		Remove();
	}

	/// <summary>
	/// Gives no loot here. A subclass can override it.
	/// </summary>
	public virtual int GetLoot()
	{
		return 0;
	}

	public void ShowHUD(bool isShow)
	{
		ColliderController.ShowFlags(isShow);
	}

	/// <summary>
	/// Runs the transition even if the state is unchanged, but a dead actor still stays in Die.
	/// </summary>
	public void ForceChangeState(ActorState forceState)
	{
		ChangeState (forceState, forceRunTheState: true);
	}

	public override string ToString()
	{
		return string.Format("[{0}: id={1}, actorName={2}]", GetType(), id, actorName);
	}
}
