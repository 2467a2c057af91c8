/*
 * Serializable data describing enemy waves, nested from difficulty to waves, then to groups with a
 * delay and spawn path, then to entries of one villain id and level. getDeepCopyObj builds new
 * lists at every level and keeps null lists and null items as null. Because of this, adding,
 * removing or editing entries in a copy leaves the source untouched.
 */
using System;
using System.Collections.Generic;
using Google2u;
using UnityEngine;


[Serializable]
public class LevelDifficultyWaves
{
    public MapLevelDifficulty mapDifficulty;            // Level configuration
    public List<LevelWave> waves;            // Level configuration

    public LevelDifficultyWaves() { }

    /// <summary>
    /// Copies the difficulty and builds a fresh list of wave copies. A null waves list stays null
    /// in the copy.
    /// </summary>
    public LevelDifficultyWaves getDeepCopyObj()
    {
        LevelDifficultyWaves copy = new LevelDifficultyWaves();
        copy.mapDifficulty = mapDifficulty;
        if (waves != null)
        {
            copy.waves = new List<LevelWave>();
            foreach (LevelWave wave in waves)
            {
                copy.waves.Add(wave != null ? wave.getDeepCopyObj() : null);
            }
        }
        return copy;
    }
}

[Serializable]
public class LevelWave
{
	public float durationTime;           // Duration time of a wave
	public float preparationTime = 8;    // Preparation time before a wave
	public List<LevelSubWave> enemiesGroups;

    public LevelWave() { }


    /// <summary>
    /// Copies groups and their enemy entries inline instead of calling copy helpers on those
    /// classes. Null groups and null entries are kept in place, so the copy keeps the same
    /// positions.
    /// </summary>
    public LevelWave getDeepCopyObj() {
        LevelWave copy = new LevelWave();
        copy.durationTime = durationTime;
        copy.preparationTime = preparationTime;
        if (enemiesGroups != null)
        {
            copy.enemiesGroups = new List<LevelSubWave>();
            foreach (LevelSubWave group in enemiesGroups)
            {
                if (group == null)
                {
                    copy.enemiesGroups.Add(null);
                    continue;
                }

                LevelSubWave groupCopy = new LevelSubWave();
                groupCopy.delayTime = group.delayTime;
                // The spawn path is assigned as it is, not cloned. If PathEditorStyle is a
                // reference type, the copy shares it with the source.
                groupCopy.mPathToSpawn = group.mPathToSpawn;
                if (group.enemies != null)
                {
                    groupCopy.enemies = new List<LevelSubSubWave>();
                    foreach (LevelSubSubWave enemy in group.enemies)
                    {
                        if (enemy == null)
                        {
                            groupCopy.enemies.Add(null);
                            continue;
                        }

                        LevelSubSubWave enemyCopy = new LevelSubSubWave();
                        // The field holds a single villain row id, not a collection, so assigning
                        // it copies the value itself.
                        enemyCopy.enemies = enemy.enemies;
                        enemyCopy.level = enemy.level;
                        groupCopy.enemies.Add(enemyCopy);
                    }
                }
                copy.enemiesGroups.Add(groupCopy);
            }
        }
        return copy;
    }
}

[Serializable]
public class LevelSubWave
{
	public float delayTime;
    public List<LevelSubSubWave> enemies;
    public PathEditorStyle mPathToSpawn;


    public LevelSubWave() { }
}

[Serializable]
public class LevelSubSubWave
{
	public VillainLibrary.rowIds enemies;
    public int level = 1;
    

    public LevelSubSubWave() { }
}
