/*
 * Holds a unit's base combat numbers and reports them scaled by per-stat multipliers. Raw values
 * stay in private fields, and each public property multiplies by its modifier on every read, so a
 * changed modifier takes effect at once. HP is kept unscaled: reads scale up by HealthModifier,
 * while writes are clamped to [0, MaxHP] in scaled units and then divided back down. MinusHP takes
 * damage from the shield before HP. Build instances through CreateStats or DefaultStats so the
 * modifiers start at 1.
 */
using UnityEngine;
using System;

[Serializable]
public class Stats {
    #region Attribute variable
    /// <summary>
    /// Raw HP values before HealthModifier; currentHP is only written through SetHPWithoutModifier
    /// once the object is built.
    /// </summary>
    int maxHP;
    int currentHP;
    float damage;
    float attackRate;
    float movementSpeed;
    Google2u.AOEType.rowIds detectionType;
    float detectionRange;
    float attackRange;
    float criticalRate;
    float criticalMultiplier;
    float regenerationRate;
    int currentShield;
    float maxHoldUp;
    #endregion


    #region Modifiers
    public float HealthModifier { get; set; }
    public float DamageModifier { get; set; }
    public float AttackRateModifier { get; set; }
    public float MovementSpeedModifier { get; set; }
    public float DetectionModifier { get; set; }
    public float CriticalRateModifier { get; set; }
    public float CriticalMultiplierModifier { get; set; }
    public float RegenerationRateModifier { get; set; }
    #endregion


    #region Contructors
    public static Stats DefaultStats() {
        // Goes through CreateStats, as the constructor alone leaves every modifier at 0.
        return CreateStats(100, 0, 1, 1, Google2u.AOEType.rowIds.NONE, 1, 1, 0, 1, 0, 0);
    }

    /// <summary>
    /// On its own this leaves every modifier property at 0, so each scaled property reads 0 until
    /// ResetModifiers runs. It starts HP at full and the shield at 0.
    /// </summary>
    public Stats(int hp, float damage, float attackRate, float movementSpeed,
                                Google2u.AOEType.rowIds detectionType, float detectionRange, float attackRange, float criticalRate, float criticalMultiplier, 
                                float regenerationRate, int maxHoldUp) {
        
        this.maxHP = hp;
        this.currentHP = hp;
        this.damage = damage;
        this.attackRate = attackRate;
        this.movementSpeed = movementSpeed;
        this.detectionType = detectionType;
        this.detectionRange = detectionRange;
        this.attackRange = attackRange;
        this.criticalRate = criticalRate;
        this.criticalMultiplier = criticalMultiplier;
        this.regenerationRate = regenerationRate;
        this.maxHoldUp = maxHoldUp;
        this.currentShield = 0;
    }

    public static Stats CreateStats(int hp, float damage, float attackRate, float movementSpeed,
                                    Google2u.AOEType.rowIds detectionType, float detectionRange, float attackRange, float criticalRate, float criticalMultiplier,
                                    float regenerationRate, int maxHoldUp) {

        Stats newStats = new Stats(hp, damage, attackRate, movementSpeed, detectionType, detectionRange, attackRange, criticalRate, criticalMultiplier, regenerationRate, maxHoldUp);
        newStats.ResetModifiers();
        return newStats;
    }

    /// <summary>
    /// Sets every multiplier to 1, which makes each scaled property equal its raw value.
    /// </summary>
    public void ResetModifiers() {
        this.HealthModifier = 1.0f;
        this.DamageModifier = 1.0f;
        this.AttackRateModifier = 1.0f;
        this.MovementSpeedModifier = 1.0f;
        this.DetectionModifier = 1.0f;
        this.CriticalRateModifier = 1.0f;
        this.CriticalMultiplierModifier = 1.0f;
        this.RegenerationRateModifier = 1.0f;
    }
    #endregion


    #region Properties
    /// <summary>
    /// The cast truncates: maxHP 100 with HealthModifier 1.5 gives 150, and with 0.333 gives 33.
    /// </summary>
    public int MaxHP { get { return (int)(this.maxHP * this.HealthModifier); } }
    public int CurrentHP { get { return (int)(this.currentHP * this.HealthModifier); } }
    public float CurrentHPInRate { get { return (float)CurrentHP / (float)MaxHP; } }
    public float Damage { get { return this.damage * this.DamageModifier; } }
    public float AttackRate { get { return this.attackRate * this.AttackRateModifier; } }
    public float MovementSpeed { get { return this.movementSpeed * this.MovementSpeedModifier; } }
    public Google2u.AOEType.rowIds DetectionType { get { return this.detectionType; } }
    public float DetectionRange { get { return this.detectionRange * this.DetectionModifier; } }
    /// <summary>
    /// Attack range is scaled by DetectionModifier; there is no separate attack-range modifier.
    /// </summary>
    public float AttackRange { get { return this.attackRange * this.DetectionModifier; } }
    public float CriticalRate { get { return this.criticalRate * this.CriticalRateModifier; } }
    public float CriticalMultiplier { get { return this.criticalMultiplier * this.CriticalMultiplierModifier; } }
    public float RegenerationRate { get { return this.regenerationRate * this.RegenerationRateModifier; } }
    public int CurrentShield { get { return this.currentShield; } }
    public float MaxHoldUp { get { return this.maxHoldUp; } }
    #endregion


    #region Public methods
    public void AddHP(int newHP) {
        // Works in scaled HP: it adds to the scaled current value, clamps, then stores the result
        // unscaled. A negative newHP lowers HP, stopping at 0.
        SetHPWithoutModifier(CheckHP(CurrentHP + newHP));
    }

    /// <summary>
    /// The shield takes damage first, and only what it can't cover reaches HP. For example, shield
    /// 30 and damage 50: MinusShield leaves the shield at 0 and returns 20, so HP drops by 20.
    /// </summary>
    public void MinusHP(int damage) {
        int reduceHPValue = damage;
        if(HasShield()) {
            reduceHPValue = MinusShield(damage);
        }
        SetHPWithoutModifier(CheckHP(CurrentHP - reduceHPValue));
    }

    public void SetHP(int newHP) {
        SetHPWithoutModifier(CheckHP(newHP));
    }

    private int CheckHP(int hp) {
        if(hp < 0) {
            hp = 0;
        } else if (hp > MaxHP) {
            hp = MaxHP;
        }
        return hp;
    }

    private void SetHPWithoutModifier(int newHP) {
        // Turns a scaled value back into the raw field by dividing and truncating; for example 75
        // with modifier 1.5 stores 50, which reads back as 75.
        this.currentHP = (int)(newHP / HealthModifier);
    }

    public void AddShield(int shieldValue) {
        // No upper bound, so shields stack additively.
        this.currentShield += shieldValue;
    }

    /// <summary>
    /// Returns the damage the shield couldn't absorb, or 0 when the shield covers all of it.
    /// </summary>
    public int MinusShield(int damage) {
        int carryOverDamage = 0;
        this.currentShield -= damage;
        if(this.currentShield < 0) {
            carryOverDamage = Mathf.Abs(this.CurrentShield);
            this.currentShield = 0;
        }
        return carryOverDamage;
    }

    public void SetShield(int shieldValue) {
        currentShield = shieldValue;
    }

    public bool HasShield() {
        return CurrentShield > 0;
    }

    /// <summary>
    /// Rolls a new random number on every read, so two reads can disagree. With CriticalRate 0.25
    /// about a quarter of reads are true; a rate of 0 or below is never true, and a rate above 1 is
    /// always true.
    /// </summary>
    public bool IsCritical { get { return UnityEngine.Random.value < CriticalRate; } }
    #endregion


}
