/*
 * Drives a hero test scene. UI buttons spawn one superhero at the origin with AI control off and
 * make it attack or use its special skill. An optional villain dummy can be spawned at start as an
 * invulnerable target with its AI turned off.
 */
using UnityEngine;

public class SuperheroTestingController : MonoBehaviour {

    public GameObject characterContainer = null;

    public bool spawnDummy = false;
    public Google2u.VillainLibrary.rowIds dummyCharacter;

    public Vector2 dummyLocation = Vector2.zero;

    Superhero hero;

    void Awake()
    {
        AudioManager.Instance.startLoadData(null);
    }

    // Use this for initialization
    void Start () 
    {
        if (spawnDummy)
        {
            var villain = Singleton<FactoryController>.Instance.SpawnVillain(dummyCharacter, 1, dummyLocation, characterContainer);
            villain.activeAIControl = false;
            villain.AddEffect(Google2u.SkillEffect.rowIds.INVULNERABLE, 0f);
        }
    }

    public void OnBuildHero(tk2dUIItem item)
    {
        // The previous hero is removed first, so each build replaces it instead of adding a second
        // test hero.
        RemoveHero();

        // The pressed UI item must carry a SuperheroTestingType, which supplies the hero id.
        SuperheroTestingType type = item.GetComponent<SuperheroTestingType>();

        hero = Singleton<FactoryController>.Instance.SpawnSuperhero(type.heroId, 1, 1, Vector2.zero, characterContainer);
        hero.activeAIControl = false;
    }

    public void NormalAttack()
    {
        if (hero != null)
        {
            hero.Attack();
        }
    }

    public void SpecialAttack()
    {
        if (hero != null)
        {
            // IsReady is forced to true so that the special skill is marked ready on every press
            // before UseSkill runs.
            hero.SkillController.SpecialSkill.Skill.IsReady = true;
            hero.UseSkill();
            hero.Attack();
        }
    }

    void RemoveHero()
    {
        if (hero != null)
        {
            hero.RemoveImmediately();
        }
    }
}
