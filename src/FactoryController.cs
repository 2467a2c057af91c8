/*
 * Builds superheroes and villains from pooled prefabs and from data rows looked up through
 * DataManager, and keeps a registry of every live actor keyed by a running integer id. A spawn
 * takes an instance from the object pool, parents and places it under the given container, and
 * resets it. It then builds stats and skills through GetStat and GetActiveSkill, assigns the next
 * id and registers the actor. The actor's onRemove event later calls UnregisterActor to drop it.
 * Superhero spawns also forward special-skill readiness to onSuperheroSkillReadyDelegate through
 * OnActorSkillReady, and Clean empties the registry and drops that listener while the id counter
 * keeps running.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Google2u;

using DG.Tweening;

public class FactoryController : Singleton<FactoryController>
{
	/// <summary>
	/// Raised with the hero and its readiness flag whenever a spawned superhero's special skill
	/// reports onReady. Clean sets it to null, so listeners must subscribe again after each clean.
	/// </summary>
	public Action<Actor, bool> onSuperheroSkillReadyDelegate;
	
	/// <summary>
	/// Last id handed out. Spawns pre-increment it, so the first actor gets 1 and the next gets 2,
	/// which keeps keys in actorList distinct.
	/// </summary>
	private int idCounter;
	/// <summary>
	/// Live actors by id. Entries are added at spawn and removed when the actor raises onRemove or
	/// when Clean runs.
	/// </summary>
	private Dictionary<int, Actor> actorList;

	public FactoryController()
	{
		this.idCounter = 0;
		this.actorList = new Dictionary<int, Actor>();
	}

    /// <summary>
    /// Shared empty result of GetActorsByTeam when no actor matches. Callers must not add to it,
    /// since every such call returns this same instance.
    /// </summary>
    public static readonly List<Actor> EmptyActorList = new List<Actor>();
    /// <summary>
    /// Spawns at the tile's position, then sets movement and the detection lock from the tile type.
    /// A Lane tile makes the hero moveable with a locked detection area, while Platform and any
    /// other type leave it fixed with the area unlocked. Returns null when the position-based spawn
    /// fails, and then no tile settings are applied.
    /// </summary>
    public Superhero SpawnSuperhero(SuperheroLibrary.rowIds actorId, int statLevel, int skillLevel, Tile spawnTile, GameObject container)
    {
        Superhero spawnedSuperhero = this.SpawnSuperhero(actorId, statLevel, skillLevel, spawnTile.transform.GetXY(), container);
        if(spawnedSuperhero != null)
        {
            switch(spawnTile.type)
            {
                case LocationType.Platform:
                    spawnedSuperhero.isMoveable = false;
                    spawnedSuperhero.LockDetectionArea(false);
                    break;
                case LocationType.Lane:
                    spawnedSuperhero.isMoveable = true;
                    spawnedSuperhero.LockDetectionArea(true);
                    break;
                default:
                    spawnedSuperhero.isMoveable = false;
                    spawnedSuperhero.LockDetectionArea(false);
                    break;
            }

            spawnedSuperhero.BuiltLocation = spawnTile.type;
        }

        return spawnedSuperhero;
    }

	/// <summary>
	/// Returns null when the prefab name is empty or the pool gives no instance. Stats and the
	/// normal attack come from statLevel, while the special attack comes from skillLevel, so the
	/// two can differ: statLevel 3 with skillLevel 1 gives level-3 stats but a level-1 special
	/// skill.
	/// </summary>
	public Superhero SpawnSuperhero(SuperheroLibrary.rowIds actorId, int statLevel, int skillLevel, Vector2 spawnPosition, GameObject container)
	{
		DebugManager.Log("Spawn a superhero [{0}], hero level:[{1}] and skill level:[{2}]", actorId, statLevel, skillLevel);

		SuperheroLibraryRow rowData = DataManager.GetSuperheroDataByID(actorId);

		string prefabName = rowData._PrefabName;
		GameObject instance = null;
		// An empty prefab name skips the pool and leaves instance null, so the call ends at the
		// check below.
		if (prefabName != string.Empty)
		{
            instance = ObjectPoolManager.Instance.GetObjectByName<GameObject>(prefabName, true);
		}

		if (instance == null)
        {
            DebugManager.Log("Reached maximum pool limit or wrong id");
            return null;
        }

		instance.transform.parent = container.transform;
		instance.transform.SetXY(spawnPosition.x, spawnPosition.y);
		instance.layer = container.layer;

		Superhero hero = instance.GetComponent<Superhero>();
		// A pooled instance may carry state from an earlier spawn, so Reset runs before any new
		// data is set.
		hero.Reset();

        StatLibraryRow statData = DataManager.GetCurrentSuperheroStat(actorId, statLevel);
		Stats stat = GetStat(statData);

		ActiveSkillLibraryRow skillData = DataManager.GetCurrentSuperheroNormalAttack(actorId, statLevel);
		ActiveSkill normalAttack = GetActiveSkill(skillData);

        ActiveSkillLibraryRow specialSkillData = DataManager.GetCurrentSuperheroActiveSkillAttack(actorId, skillLevel);
        ActiveSkill specialAttack = GetActiveSkill(specialSkillData);

        List<string> passiveSkills = DataManager.GetSuperheroPassiveSkills(actorId);
		// ++idCounter yields the new id before the call, and hero.id is read back below as the
		// registry key.
		hero.SetSuperheroData(actorId.ToString(), ++idCounter, rowData._Name, statLevel, stat, passiveSkills, normalAttack, specialAttack);
		hero.Initialize();

        // Unsubscribing first keeps exactly one handler on a reused pooled instance. Without it,
        // each respawn of the same object would add another UnregisterActor call.
        hero.onRemove -= UnregisterActor;
		hero.onRemove += UnregisterActor;

        // Same single-subscription pattern for the special skill, so a reused hero reports
        // readiness once per onReady.
        hero.SkillController.SpecialSkill.onReady -= OnActorSkillReady;
        hero.SkillController.SpecialSkill.onReady += OnActorSkillReady;

		// Dictionary.Add throws on a duplicate key. The ever-rising counter keeps ids distinct.
		actorList.Add(hero.id, hero);

		return hero;
	}

    /// <summary>
    /// Unlike the superhero tile overload, this one applies no tile-type settings and uses only the
    /// tile's position.
    /// </summary>
    public Villain SpawnVillain(VillainLibrary.rowIds actorId, int statLevel, Tile spawnTile, GameObject container)
    {
        return this.SpawnVillain(actorId, statLevel, spawnTile.transform.GetXY(), container);
    }

	/// <summary>
	/// Mirrors the superhero spawn, but one level drives both stats and the normal attack, and
	/// there is no special skill. Loot and shield-break count come from the villain row. Villain
	/// skill readiness is not wired to onSuperheroSkillReadyDelegate.
	/// </summary>
	public Villain SpawnVillain(VillainLibrary.rowIds actorId, int statLevel, Vector2 spawnPosition, GameObject container)
	{
		VillainLibraryRow rowData = DataManager.GetVillainDataByID(actorId);

		string prefabName = rowData._PrefabName;
		GameObject instance = null;
		if (prefabName != string.Empty)
		{
            instance = ObjectPoolManager.Instance.GetObjectByName<GameObject>(prefabName, true);
		}

		if (instance == null)
        {
            DebugManager.Log("Reached maximum pool limit or wrong id");
            return null;
        }

		instance.transform.parent = container.transform;
		instance.transform.SetXY(spawnPosition.x, spawnPosition.y);
		instance.layer = container.layer;

		Villain villain = instance.GetComponent<Villain>();
		villain.Reset();

		StatLibraryRow statData = DataManager.GetCurrentVillainStat(actorId, statLevel);
		Stats stat = GetStat(statData);

		ActiveSkillLibraryRow skillData = DataManager.GetCurrentVillainNormalAttack(actorId , statLevel);
		ActiveSkill normalAttack = GetActiveSkill(skillData);

		List<string> passiveSkills = DataManager.GetVillainPassiveSkills(actorId);
		villain.SetVillainData(actorId.ToString(), ++idCounter, rowData._Name, statLevel, stat, passiveSkills, normalAttack, rowData._Loot, rowData._NumberOfShieldBreak);
		villain.Initialize();

		villain.onRemove -= UnregisterActor;
		villain.onRemove += UnregisterActor;

		actorList.Add(villain.id, villain);

		return villain;
	}

	/// <summary>
	/// Rebuilds stats and the normal attack for newLevel from the team's data tables, keyed by the
	/// actor's uid, then keeps the current name and calls Refresh. The special skill is left
	/// unchanged. An actor on any other team logs a warning and is not modified.
	/// </summary>
	public void UpgradeActorLevel(Actor actor, int newLevel)
	{
		StatLibraryRow statData = null;
		ActiveSkillLibraryRow skillData = null;
		if (actor.team == TeamType.Superhero)
		{
			statData = DataManager.GetCurrentSuperheroStat(actor.uid, newLevel);
			skillData = DataManager.GetCurrentSuperheroNormalAttack(actor.uid, newLevel);
		}
		else if (actor.team == TeamType.Villain)
		{
			statData = DataManager.GetCurrentVillainStat(actor.uid, newLevel);
			skillData = DataManager.GetCurrentVillainNormalAttack(actor.uid, newLevel);
		}
		else
		{
			DebugManager.Warning("Type of actor {0} not handling", actor.GetType());
			return;
		}

		Stats newStat = GetStat(statData);
		ActiveSkill normalAttack = GetActiveSkill(skillData);
		
		actor.SetLevelData(actor.actorName, newLevel, newStat, normalAttack);
        actor.Refresh();

	}

	/// <summary>
	/// Handler for each spawned actor's onRemove. A null actor is ignored, and removing an id that
	/// is absent does nothing.
	/// </summary>
	public void UnregisterActor(Actor deadActor)
	{
		if (deadActor != null)
			actorList.Remove(deadActor.id);
	}

	/// <summary>
	/// Tells every registered actor, including the one with actorId itself, to exclude that id as a
	/// target.
	/// </summary>
	public void NotifyToAllExcludeActorId(int actorId)
	{
		foreach (KeyValuePair<int, Actor> item in this.actorList)
        {
            item.Value.ExcludeTargetActorId(actorId);
        }
	}

	/// <summary>
	/// Returns null for an unknown id, such as one already removed through its actor's onRemove.
	/// </summary>
	public Actor GetActorById(int id)
	{
		if (actorList.ContainsKey(id)) 
			return actorList[id];
		return null;
	}
	
	public int NumbersOfActor()
	{
		return actorList.Count;
	}
	
	/// <summary>
	/// ToList builds a new list on each call, so callers may change it without affecting the
	/// registry.
	/// </summary>
	public List<Actor> GetActorList()
	{
		return actorList.Values.ToList<Actor>();
	}
	
	/// <summary>
	/// The list is allocated only when a match is found. With no match, the shared EmptyActorList
	/// is returned rather than null.
	/// </summary>
	public List<Actor> GetActorsByTeam(TeamType team)
	{
		List<Actor> teamActors = null;
		
		foreach (Actor actor in actorList.Values)
		{
			if (actor.team == team)
			{
                if (teamActors == null) teamActors = new List<Actor>();
                teamActors.Add(actor);
            }
        }

        if(teamActors == null)return EmptyActorList;
        return teamActors;
	}

	/// <summary>
	/// Drops all registrations without despawning any actor and clears the skill-ready listener.
	/// idCounter keeps counting, so ids are not reused after a clean.
	/// </summary>
	public void Clean()
	{
		actorList.Clear();
		onSuperheroSkillReadyDelegate = null;
	}

	/// <summary>
	/// Converts a stat row into Stats, parsing the detection-type string into an AOE enum value
	/// through Helper.ParseEnum.
	/// </summary>
	private static Stats GetStat(StatLibraryRow statData)
	{
        return Stats.CreateStats(
            statData._Health
            , statData._Damage
            , statData._AttackRate
            , statData._MovementSpeed
            , Helper.ParseEnum<AOEType.rowIds>(statData._DetectionType)
            , statData._DetectionRange
            , statData._AttackRange
            , statData._CriticalChance
            , statData._CriticalMultiplier
            , statData._RegenerationRate
            , statData._MaxHoldUp);
	}

	/// <summary>
	/// Converts a skill row into an ActiveSkill, parsing its damage type, affected category, skill
	/// type, AOE type and effect strings into enums. The final argument is passed as true for every
	/// skill built here.
	/// </summary>
	public static ActiveSkill GetActiveSkill(ActiveSkillLibraryRow skillData)
	{
        return ActiveSkill.CreateSkill(
            skillData._IsMelee
             , skillData._DamageRate
             , Helper.ParseEnum<DamageType.rowIds>(skillData._Type)
             , Helper.ParseEnum<ActorCategory.rowIds>(skillData._CategoryToAffect)
             , Helper.ParseEnum<SkillType.rowIds>(skillData._SkillType)
             , skillData._IsInstantCast
             , skillData._IsTargetRequired
             , skillData._IsCastToLocation
             , skillData._NumberOfShots
             , skillData._DurationOfShots
             , Helper.ParseEnum<AOEType.rowIds>(skillData._AOEType)
             , skillData._AOERange
             , skillData._MaxTargets
             , skillData._Cooldown
             , Helper.ParseEnum<SkillEffect.rowIds>(skillData._Effect)
             , skillData._EffectValue
             , skillData._EffectDuration
             , skillData._EffectCastChance
             , skillData._OnActivateSkillPrefabName
             , skillData._OnCastPrefabName
             , skillData._OnDetectPrefabName
             , skillData._OnHitPrefabName
             , skillData._Name
             , true);
	}

    /// <summary>
    /// Relays a superhero's special-skill readiness to the public delegate and does nothing when no
    /// listener is set.
    /// </summary>
    private void OnActorSkillReady(Actor actor, bool isSkillReady)
    {
        if (onSuperheroSkillReadyDelegate != null)
            onSuperheroSkillReadyDelegate(actor, isSkillReady);
    }
}
