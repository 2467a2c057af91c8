#region F2U_DISABLE_WARNING_SECTION
// disable pesky compiler warnings about conversions between signed and unsigned of different sizes.... real compilation errors do not go away.
#pragma warning disable 0675, 0675
#endregion

using System.Collections.Generic;
using System;

namespace Google2u
{
    /// <summary>
    /// Keeps the skill table as a single in-memory list and returns rows from it either by rowIds
    /// member or by that member's exact name. Every lookup is positional: the integer value of a
    /// rowIds member is used directly as an index into Rows. So the member with value i must name
    /// the row added i-th in the constructor, and rowNames[i] must hold that member's name. If you
    /// add, remove or reorder entries, change the enum, rowNames and the Add calls together, or
    /// lookups will silently return a neighbouring row.
    /// </summary>
    public sealed class ActiveSkillLibrary : IGoogle2uDB
    {
        /// <summary>
        /// The values run from 0 to 97 with no gaps, and each equals its row's position in Rows.
        /// Inserting a member in the middle means renumbering every later member and inserting the
        /// matching Add call at the same position. Appending after BOOSTER_BOMB as 98 needs only
        /// one new Add call at the end of the constructor and one new string at the end of
        /// rowNames.
        /// </summary>
        public enum rowIds : int
        {			
            /// <summary>
            /// NONE is value 0 and is paired with the placeholder row added first. A lookup of
            /// rowIds.NONE, or of the string "NONE", therefore returns that placeholder row and not
            /// null. Its fields hold only "NONE", "None", "0", "FALSE" or "0.0, 0.0".
            /// </summary>
            NONE = 0,
            /// <summary>
            /// Values 1 to 72 come in blocks of six per hero: three NORMAL_ATTACK tiers, then three
            /// skill tiers. Block k (counting from zero) starts at 1 + 6k. For example, FROZEN is
            /// block 2, so it starts at 1 + 12 = 13, and DRAGON_EYE is block 5, so it starts at 31.
            /// </summary>
            IRON_TITAN_NORMAL_ATTACK_1 = 1,
            IRON_TITAN_NORMAL_ATTACK_2 = 2,
            IRON_TITAN_NORMAL_ATTACK_3 = 3,
            /// <summary>
            /// The IRON_TITAN, HOT_FIRE, FROZEN and POISON_LADY blocks spell the skill members
            /// SKILL. The other hero blocks spell them SKLL. String lookups must use each member's
            /// exact spelling.
            /// </summary>
            IRON_TITAN_SKILL_ATTACK_1 = 4,
            IRON_TITAN_SKILL_ATTACK_2 = 5,
            IRON_TITAN_SKILL_ATTACK_3 = 6,
            HOT_FIRE_NORMAL_ATTACK_1 = 7,
            HOT_FIRE_NORMAL_ATTACK_2 = 8,
            HOT_FIRE_NORMAL_ATTACK_3 = 9,
            HOT_FIRE_SKILL_ATTACK_1 = 10,
            HOT_FIRE_SKILL_ATTACK_2 = 11,
            HOT_FIRE_SKILL_ATTACK_3 = 12,
            FROZEN_NORMAL_ATTACK_1 = 13,
            FROZEN_NORMAL_ATTACK_2 = 14,
            FROZEN_NORMAL_ATTACK_3 = 15,
            FROZEN_SKILL_ATTACK_1 = 16,
            FROZEN_SKILL_ATTACK_2 = 17,
            FROZEN_SKILL_ATTACK_3 = 18,
            SONIC_WAVE_NORMAL_ATTACK_1 = 19,
            SONIC_WAVE_NORMAL_ATTACK_2 = 20,
            SONIC_WAVE_NORMAL_ATTACK_3 = 21,
            /// <summary>
            /// String lookups go through Enum.Parse without ignoreCase. The text must match this
            /// spelling exactly, in upper case. "SONIC_WAVE_SKILL_ATTACK_1" or
            /// "sonic_wave_skll_attack_1" fails to parse, and the lookup returns null after logging
            /// an error.
            /// </summary>
            SONIC_WAVE_SKLL_ATTACK_1 = 22,
            SONIC_WAVE_SKLL_ATTACK_2 = 23,
            SONIC_WAVE_SKLL_ATTACK_3 = 24,
            SHADOW_BLADE_NORMAL_ATTACK_1 = 25,
            SHADOW_BLADE_NORMAL_ATTACK_2 = 26,
            SHADOW_BLADE_NORMAL_ATTACK_3 = 27,
            SHADOW_BLADE_SKLL_ATTACK_1 = 28,
            SHADOW_BLADE_SKLL_ATTACK_2 = 29,
            SHADOW_BLADE_SKLL_ATTACK_3 = 30,
            DRAGON_EYE_NORMAL_ATTACK_1 = 31,
            DRAGON_EYE_NORMAL_ATTACK_2 = 32,
            DRAGON_EYE_NORMAL_ATTACK_3 = 33,
            DRAGON_EYE_SKLL_ATTACK_1 = 34,
            DRAGON_EYE_SKLL_ATTACK_2 = 35,
            DRAGON_EYE_SKLL_ATTACK_3 = 36,
            CRIMSON_RAY_NORMAL_ATTACK_1 = 37,
            CRIMSON_RAY_NORMAL_ATTACK_2 = 38,
            CRIMSON_RAY_NORMAL_ATTACK_3 = 39,
            CRIMSON_RAY_SKLL_ATTACK_1 = 40,
            CRIMSON_RAY_SKLL_ATTACK_2 = 41,
            CRIMSON_RAY_SKLL_ATTACK_3 = 42,
            RUBBER_MAN_NORMAL_ATTACK_1 = 43,
            RUBBER_MAN_NORMAL_ATTACK_2 = 44,
            RUBBER_MAN_NORMAL_ATTACK_3 = 45,
            RUBBER_MAN_SKLL_ATTACK_1 = 46,
            RUBBER_MAN_SKLL_ATTACK_2 = 47,
            RUBBER_MAN_SKLL_ATTACK_3 = 48,
            DARK_WITCH_NORMAL_ATTACK_1 = 49,
            DARK_WITCH_NORMAL_ATTACK_2 = 50,
            DARK_WITCH_NORMAL_ATTACK_3 = 51,
            DARK_WITCH_SKLL_ATTACK_1 = 52,
            DARK_WITCH_SKLL_ATTACK_2 = 53,
            DARK_WITCH_SKLL_ATTACK_3 = 54,
            CRAZY_DINO_NORMAL_ATTACK_1 = 55,
            CRAZY_DINO_NORMAL_ATTACK_2 = 56,
            CRAZY_DINO_NORMAL_ATTACK_3 = 57,
            CRAZY_DINO_SKLL_ATTACK_1 = 58,
            CRAZY_DINO_SKLL_ATTACK_2 = 59,
            CRAZY_DINO_SKLL_ATTACK_3 = 60,
            POISON_LADY_NORMAL_ATTACK_1 = 61,
            POISON_LADY_NORMAL_ATTACK_2 = 62,
            POISON_LADY_NORMAL_ATTACK_3 = 63,
            /// <summary>
            /// This block returns to the SKILL spelling after six blocks that use SKLL, so the
            /// spelling changes from block to block. Check each name before typing it as a string.
            /// </summary>
            POISON_LADY_SKILL_ATTACK_1 = 64,
            POISON_LADY_SKILL_ATTACK_2 = 65,
            POISON_LADY_SKILL_ATTACK_3 = 66,
            ROCKET_MACHINE_NORMAL_ATTACK_1 = 67,
            ROCKET_MACHINE_NORMAL_ATTACK_2 = 68,
            ROCKET_MACHINE_NORMAL_ATTACK_3 = 69,
            ROCKET_MACHINE_SKLL_ATTACK_1 = 70,
            ROCKET_MACHINE_SKLL_ATTACK_2 = 71,
            ROCKET_MACHINE_SKLL_ATTACK_3 = 72,
            /// <summary>
            /// From 73 to 96 each name has a single _1 member and no tiers, so these values rise by
            /// one per name rather than by six per block.
            /// </summary>
            ALIEN_NORMAL_ATTACK_1 = 73,
            BEAST_NORMAL_ATTACK_1 = 74,
            WHITE_BEAST_NORMAL_ATTACK_1 = 75,
            FANG_NORMAL_ATTACK_1 = 76,
            BLACK_FANG_NORMAL_ATTACK_1 = 77,
            ELECTRIC_NORMAL_ATTACK_1 = 78,
            RADIATION_NORMAL_ATTACK_1 = 79,
            HYDRO_NORMAL_ATTACK_1 = 80,
            SAND_NORMAL_ATTACK_1 = 81,
            TROOPER_NORMAL_ATTACK_1 = 82,
            GUNNER_NORMAL_ATTACK_1 = 83,
            GIANT_NORMAL_ATTACK_1 = 84,
            FLAME_THROWER_NORMAL_ATTACK_1 = 85,
            ICE_THROWER_NORMAL_ATTACK_1 = 86,
            POISON_THROWER_NORMAL_ATTACK_1 = 87,
            HEALTH_GENERATOR_NORMAL_ATTACK_1 = 88,
            POWER_GENERATOR_NORMAL_ATTACK_1 = 89,
            SHIELD_GENERATOR_NORMAL_ATTACK_1 = 90,
            DESTROYER_NORMAL_ATTACK_1 = 91,
            DROID_NORMAL_ATTACK_1 = 92,
            TANK_NORMAL_ATTACK_1 = 93,
            BOSS_ALIEN_NORMAL_ATTACK_1 = 94,
            BOSS_GENERAL_NORMAL_ATTACK_1 = 95,
            BOSS_GOLEM_NORMAL_ATTACK_1 = 96,
            /// <summary>
            /// BOOSTER_BOMB, value 97, is the last member and the highest valid index. Rows holds
            /// 98 entries, indices 0 through 97.
            /// </summary>
            BOOSTER_BOMB = 97,
        }
        
        /// <summary>
        /// A name table parallel to rowIds: rowNames[(int)id] equals id.ToString() only while both
        /// lists keep the same order. It is an instance field, so it lives on the single instance
        /// returned by Instance. It holds 98 entries, from "NONE" at index 0 to "BOOSTER_BOMB" at
        /// index 97.
        /// </summary>
        public string[] rowNames = new string[]{"NONE"
		,"IRON_TITAN_NORMAL_ATTACK_1"
		,"IRON_TITAN_NORMAL_ATTACK_2"
		,"IRON_TITAN_NORMAL_ATTACK_3"
		,"IRON_TITAN_SKILL_ATTACK_1"
		,"IRON_TITAN_SKILL_ATTACK_2"
		,"IRON_TITAN_SKILL_ATTACK_3"
		,"HOT_FIRE_NORMAL_ATTACK_1"
		,"HOT_FIRE_NORMAL_ATTACK_2"
		,"HOT_FIRE_NORMAL_ATTACK_3"
		,"HOT_FIRE_SKILL_ATTACK_1"
		,"HOT_FIRE_SKILL_ATTACK_2"
		,"HOT_FIRE_SKILL_ATTACK_3"
		,"FROZEN_NORMAL_ATTACK_1"
		,"FROZEN_NORMAL_ATTACK_2"
		,"FROZEN_NORMAL_ATTACK_3"
		,"FROZEN_SKILL_ATTACK_1"
		,"FROZEN_SKILL_ATTACK_2"
		,"FROZEN_SKILL_ATTACK_3"
		,"SONIC_WAVE_NORMAL_ATTACK_1"
		,"SONIC_WAVE_NORMAL_ATTACK_2"
		,"SONIC_WAVE_NORMAL_ATTACK_3"
		,"SONIC_WAVE_SKLL_ATTACK_1"
		,"SONIC_WAVE_SKLL_ATTACK_2"
		,"SONIC_WAVE_SKLL_ATTACK_3"
		,"SHADOW_BLADE_NORMAL_ATTACK_1"
		,"SHADOW_BLADE_NORMAL_ATTACK_2"
		,"SHADOW_BLADE_NORMAL_ATTACK_3"
		,"SHADOW_BLADE_SKLL_ATTACK_1"
		,"SHADOW_BLADE_SKLL_ATTACK_2"
		,"SHADOW_BLADE_SKLL_ATTACK_3"
		,"DRAGON_EYE_NORMAL_ATTACK_1"
		,"DRAGON_EYE_NORMAL_ATTACK_2"
		,"DRAGON_EYE_NORMAL_ATTACK_3"
		,"DRAGON_EYE_SKLL_ATTACK_1"
		,"DRAGON_EYE_SKLL_ATTACK_2"
		,"DRAGON_EYE_SKLL_ATTACK_3"
		,"CRIMSON_RAY_NORMAL_ATTACK_1"
		,"CRIMSON_RAY_NORMAL_ATTACK_2"
		,"CRIMSON_RAY_NORMAL_ATTACK_3"
		,"CRIMSON_RAY_SKLL_ATTACK_1"
		,"CRIMSON_RAY_SKLL_ATTACK_2"
		,"CRIMSON_RAY_SKLL_ATTACK_3"
		,"RUBBER_MAN_NORMAL_ATTACK_1"
		,"RUBBER_MAN_NORMAL_ATTACK_2"
		,"RUBBER_MAN_NORMAL_ATTACK_3"
		,"RUBBER_MAN_SKLL_ATTACK_1"
		,"RUBBER_MAN_SKLL_ATTACK_2"
		,"RUBBER_MAN_SKLL_ATTACK_3"
		,"DARK_WITCH_NORMAL_ATTACK_1"
		,"DARK_WITCH_NORMAL_ATTACK_2"
		,"DARK_WITCH_NORMAL_ATTACK_3"
		,"DARK_WITCH_SKLL_ATTACK_1"
		,"DARK_WITCH_SKLL_ATTACK_2"
		,"DARK_WITCH_SKLL_ATTACK_3"
		,"CRAZY_DINO_NORMAL_ATTACK_1"
		,"CRAZY_DINO_NORMAL_ATTACK_2"
		,"CRAZY_DINO_NORMAL_ATTACK_3"
		,"CRAZY_DINO_SKLL_ATTACK_1"
		,"CRAZY_DINO_SKLL_ATTACK_2"
		,"CRAZY_DINO_SKLL_ATTACK_3"
		,"POISON_LADY_NORMAL_ATTACK_1"
		,"POISON_LADY_NORMAL_ATTACK_2"
		,"POISON_LADY_NORMAL_ATTACK_3"
		,"POISON_LADY_SKILL_ATTACK_1"
		,"POISON_LADY_SKILL_ATTACK_2"
		,"POISON_LADY_SKILL_ATTACK_3"
		,"ROCKET_MACHINE_NORMAL_ATTACK_1"
		,"ROCKET_MACHINE_NORMAL_ATTACK_2"
		,"ROCKET_MACHINE_NORMAL_ATTACK_3"
		,"ROCKET_MACHINE_SKLL_ATTACK_1"
		,"ROCKET_MACHINE_SKLL_ATTACK_2"
		,"ROCKET_MACHINE_SKLL_ATTACK_3"
		,"ALIEN_NORMAL_ATTACK_1"
		,"BEAST_NORMAL_ATTACK_1"
		,"WHITE_BEAST_NORMAL_ATTACK_1"
		,"FANG_NORMAL_ATTACK_1"
		,"BLACK_FANG_NORMAL_ATTACK_1"
		,"ELECTRIC_NORMAL_ATTACK_1"
		,"RADIATION_NORMAL_ATTACK_1"
		,"HYDRO_NORMAL_ATTACK_1"
		,"SAND_NORMAL_ATTACK_1"
		,"TROOPER_NORMAL_ATTACK_1"
		,"GUNNER_NORMAL_ATTACK_1"
		,"GIANT_NORMAL_ATTACK_1"
		,"FLAME_THROWER_NORMAL_ATTACK_1"
		,"ICE_THROWER_NORMAL_ATTACK_1"
		,"POISON_THROWER_NORMAL_ATTACK_1"
		,"HEALTH_GENERATOR_NORMAL_ATTACK_1"
		,"POWER_GENERATOR_NORMAL_ATTACK_1"
		,"SHIELD_GENERATOR_NORMAL_ATTACK_1"
		,"DESTROYER_NORMAL_ATTACK_1"
		,"DROID_NORMAL_ATTACK_1"
		,"TANK_NORMAL_ATTACK_1"
		,"BOSS_ALIEN_NORMAL_ATTACK_1"
		,"BOSS_GENERAL_NORMAL_ATTACK_1"
		,"BOSS_GOLEM_NORMAL_ATTACK_1"
		,"BOOSTER_BOMB"
		};

        // Singleton stuff
        private class NestedActiveSkillLibrary
        {
            // Explicit static constructor to tell C# compiler
            // not to mark type as beforefieldinit
            static NestedActiveSkillLibrary()
            {
            }
      
            /// <summary>
            /// Created the first time the nested type is initialized. Because of the explicit
            /// static constructor above, that happens on the first read of
            /// ActiveSkillLibrary.Instance. The runtime runs a type initializer only once, so the
            /// private constructor, and with it every Rows.Add below, runs exactly once per
            /// application domain.
            /// </summary>
            internal static readonly ActiveSkillLibrary instance = new ActiveSkillLibrary();

        }
        
        /// <summary>
        /// Fills Rows in rowIds order. The position of each Add call is the key that GetRow and
        /// GetGenRow later use. Every row receives 26 string arguments in the same column order.
        /// The first argument repeats the rowIds member name, then come a display name and a
        /// description, and the later columns hold numbers, flags written as "TRUE"/"FALSE", and
        /// effect names. Numbers are passed as text, and the seventh argument packs two numbers
        /// into one string such as "1.0, 2.0".
        /// </summary>
        private ActiveSkillLibrary() {
			// Index 0, matching rowIds.NONE. Keeping this placeholder first is what shifts every
			// real skill to start at index 1, in step with the enum.
			Rows.Add(new ActiveSkillLibraryRow("NONE", "None", "None", "0", "NONE", "FALSE", "0.0, 0.0", "NONE", "NONE", "NONE", "FALSE", "FALSE", "FALSE", "0", "0", "0", "0", "0", "NONE", "0", "0", "0", "None", "None", "None", "None"));
			// Index 1. GetRow(rowIds.IRON_TITAN_NORMAL_ATTACK_1) returns this object. The three
			// normal tiers share every column except two numbers. The eighteenth value falls 1.5,
			// 1.4, 1.3 across tiers 1 to 3, while the twentieth rises 0.3, 0.4, 0.5.
			Rows.Add(new ActiveSkillLibraryRow("IRON_TITAN_NORMAL_ATTACK_1", "Steel Punch 1", "A basic melee attack.", "0", "OVAL", "TRUE", "1.0, 1.0", "DAMAGE", "OPPONENT", "INSTANT", "FALSE", "TRUE", "FALSE", "1", "0", "1", "1", "1.5", "STUN", "0.3", "0", "2", "OnActivateEffect-UseSkill", "None", "None", "OnHitEffect-Common"));
			Rows.Add(new ActiveSkillLibraryRow("IRON_TITAN_NORMAL_ATTACK_2", "Steel Punch 2", "A basic melee attack.", "0", "OVAL", "TRUE", "1.0, 1.0", "DAMAGE", "OPPONENT", "INSTANT", "FALSE", "TRUE", "FALSE", "1", "0", "1", "1", "1.4", "STUN", "0.4", "0", "2", "OnActivateEffect-UseSkill", "None", "None", "OnHitEffect-Common"));
			Rows.Add(new ActiveSkillLibraryRow("IRON_TITAN_NORMAL_ATTACK_3", "Steel Punch 3", "A basic melee attack.", "0", "OVAL", "TRUE", "1.0, 1.0", "DAMAGE", "OPPONENT", "INSTANT", "FALSE", "TRUE", "FALSE", "1", "0", "1", "1", "1.3", "STUN", "0.5", "0", "2", "OnActivateEffect-UseSkill", "None", "None", "OnHitEffect-Common"));
			// Index 4, the first skill tier. The three "Real Steel" rows share a display name and
			// differ in the fourth value, which rises 300, 500, 900, and in the twenty-second,
			// which rises 10, 15, 20. The skill rows of other heroes follow the same pattern of
			// one shared name and rising fourth values.
			Rows.Add(new ActiveSkillLibraryRow("IRON_TITAN_SKILL_ATTACK_1", "Real Steel", "Invulnerable for any incoming damage.", "300", "OVAL", "TRUE", "0.0, 0.0", "BUFFER", "ALLIANCE", "INSTANT", "TRUE", "TRUE", "FALSE", "1", "0", "1", "1", "45", "INVULNERABLE", "1", "0", "10", "OnActivateEffect-UseSkill", "None", "None", "OnHitEffect-Invulnerable"));
			Rows.Add(new ActiveSkillLibraryRow("IRON_TITAN_SKILL_ATTACK_2", "Real Steel", "Invulnerable for any incoming damage.", "500", "OVAL", "TRUE", "0.0, 0.0", "BUFFER", "ALLIANCE", "INSTANT", "TRUE", "TRUE", "FALSE", "1", "0", "1", "1", "45", "INVULNERABLE", "1", "0", "15", "OnActivateEffect-UseSkill", "None", "None", "OnHitEffect-Invulnerable"));
			Rows.Add(new ActiveSkillLibraryRow("IRON_TITAN_SKILL_ATTACK_3", "Real Steel", "Invulnerable for any incoming damage.", "900", "OVAL", "TRUE", "0.0, 0.0", "BUFFER", "ALLIANCE", "INSTANT", "TRUE", "TRUE", "FALSE", "1", "0", "1", "1", "45", "INVULNERABLE", "1", "0", "20", "OnActivateEffect-UseSkill", "None", "None", "OnHitEffect-Invulnerable"));
			// Index 7. HOT_FIRE rows name a projectile effect in the twenty-fourth column, where
			// IRON_TITAN rows have "None". In the skill rows below, the second number inside the
			// seventh value grows from 2.0 to 2.5 to 3.5, while the first stays at 1.0.
			Rows.Add(new ActiveSkillLibraryRow("HOT_FIRE_NORMAL_ATTACK_1", "Fire Ball", "Normal fireball attack.", "0", "CIRCLE", "FALSE", "1.0, 1.0", "DAMAGE", "OPPONENT", "PROJECTILE", "FALSE", "TRUE", "FALSE", "1", "0", "1", "1", "1", "NONE", "0", "0", "0", "OnActivateEffect-UseSkill", "Projectile-Fireball", "None", "OnHitEffect-Common"));
			Rows.Add(new ActiveSkillLibraryRow("HOT_FIRE_NORMAL_ATTACK_2", "Fire Ball", "Normal fireball attack.", "0", "CIRCLE", "FALSE", "1.0, 1.0", "DAMAGE", "OPPONENT", "PROJECTILE", "FALSE", "TRUE", "FALSE", "1", "0", "1", "1", "0.9", "NONE", "0", "0", "0", "OnActivateEffect-UseSkill", "Projectile-Fireball", "None", "OnHitEffect-Common"));
			Rows.Add(new ActiveSkillLibraryRow("HOT_FIRE_NORMAL_ATTACK_3", "Fire Ball", "Normal fireball attack.", "0", "CIRCLE", "FALSE", "1.0, 1.0", "DAMAGE", "OPPONENT", "PROJECTILE", "FALSE", "TRUE", "FALSE", "1", "0", "1", "1", "0.8", "NONE", "0", "0", "0", "OnActivateEffect-UseSkill", "Projectile-Fireball", "None", "OnHitEffect-Common"));
			Rows.Add(new ActiveSkillLibraryRow("HOT_FIRE_SKILL_ATTACK_1", "Rain of Fire", "Rapid fireball attacks.", "300", "CIRCLE", "FALSE", "1.0, 2.0", "DAMAGE", "OPPONENT", "PROJECTILE", "FALSE", "TRUE", "FALSE", "5", "0", "1", "1", "30", "NONE", "0", "0", "0", "OnActivateEffect-UseSkill", "Projectile-Fireball", "None", "OnHitEffect-Common"));
			Rows.Add(new ActiveSkillLibraryRow("HOT_FIRE_SKILL_ATTACK_2", "Rain of Fire", "Rapid fireball attacks.", "500", "CIRCLE", "FALSE", "1.0, 2.5", "DAMAGE", "OPPONENT", "PROJECTILE", "FALSE", "TRUE", "FALSE", "5", "0", "1", "1", "30", "NONE", "0", "0", "0", "OnActivateEffect-UseSkill", "Projectile-Fireball", "None", "OnHitEffect-Common"));
			Rows.Add(new ActiveSkillLibraryRow("HOT_FIRE_SKILL_ATTACK_3", "Rain of Fire", "Rapid fireball attacks.", "900", "CIRCLE", "FALSE", "1.0, 3.5", "DAMAGE", "OPPONENT", "PROJECTILE", "FALSE", "TRUE", "FALSE", "5", "0", "1", "1", "30", "NONE", "0", "0", "0", "OnActivateEffect-UseSkill", "Projectile-Fireball", "None", "OnHitEffect-Common"));
			// Index 13, the start of the FROZEN block (1 + 6 × 2). These normal rows use "SPRAY"
			// as the tenth value, with "0" in the fourteenth column and 4, 6, 9 in the fifteenth.
			// Most other normal rows instead carry "1" and "0" there.
			Rows.Add(new ActiveSkillLibraryRow("FROZEN_NORMAL_ATTACK_1", "Ice Breath", "Normal ice blast attacks.", "0", "CIRCLE", "FALSE", "1.0, 1.0", "DAMAGE", "OPPONENT", "SPRAY", "FALSE", "TRUE", "FALSE", "0", "4", "1", "1", "3", "SLOW", "1", "0.4", "2", "OnActivateEffect-UseSkill", "Spray-LongIceBlast", "None", "None"));
			Rows.Add(new ActiveSkillLibraryRow("FROZEN_NORMAL_ATTACK_2", "Ice Breath", "Normal ice blast attacks.", "0", "CIRCLE", "FALSE", "1.0, 1.0", "DAMAGE", "OPPONENT", "SPRAY", "FALSE", "TRUE", "FALSE", "0", "6", "1", "2", "2", "SLOW", "1", "0.5", "2", "OnActivateEffect-UseSkill", "Spray-LongIceBlast", "None", "None"));
			Rows.Add(new ActiveSkillLibraryRow("FROZEN_NORMAL_ATTACK_3", "Ice Breath", "Normal ice blast attacks.", "0", "CIRCLE", "FALSE", "1.0, 1.0", "DAMAGE", "OPPONENT", "SPRAY", "FALSE", "TRUE", "FALSE", "0", "9", "1", "3", "1", "SLOW", "1", "0.6", "2", "OnActivateEffect-UseSkill", "Spray-LongIceBlast", "None", "None"));
			// Index 16. The three "Sub Zero" tiers differ only in the fourth value (400, 800,
			// 1600) and the twenty-second (3, 5, 7). Every other column, including the "-1" in the
			// seventeenth, is identical.
			Rows.Add(new ActiveSkillLibraryRow("FROZEN_SKILL_ATTACK_1", "Sub Zero", "Freeze surrounding enemies.", "400", "CIRCLE", "FALSE", "0.0, 0.0", "DAMAGE", "OPPONENT", "RING", "TRUE", "FALSE", "TRUE", "1", "0", "24", "-1", "40", "FREEZE", "1", "0", "3", "OnActivateEffect-UseSkill", "Ring-SubZero", "None", "None"));
			Rows.Add(new ActiveSkillLibraryRow("FROZEN_SKILL_ATTACK_2", "Sub Zero", "Freeze surrounding enemies.", "800", "CIRCLE", "FALSE", "0.0, 0.0", "DAMAGE", "OPPONENT", "RING", "TRUE", "FALSE", "TRUE", "1", "0", "24", "-1", "40", "FREEZE", "1", "0", "5", "OnActivateEffect-UseSkill", "Ring-SubZero", "None", "None"));
			Rows.Add(new ActiveSkillLibraryRow("FROZEN_SKILL_ATTACK_3", "Sub Zero", "Freeze surrounding enemies.", "1600", "CIRCLE", "FALSE", "0.0, 0.0", "DAMAGE", "OPPONENT", "RING", "TRUE", "FALSE", "TRUE", "1", "0", "24", "-1", "40", "FREEZE", "1", "0", "7", "OnActivateEffect-UseSkill", "Ring-SubZero", "None", "None"));
			Rows.Add(new ActiveSkillLibraryRow("SONIC_WAVE_NORMAL_ATTACK_1", "Sonic Scream", "A basic sound wave attack.", "0", "CIRCLE", "FALSE", "1.0, 1.0", "DAMAGE", "OPPONENT", "RING", "FALSE", "TRUE", "TRUE", "1", "0", "25", "-1", "1.5", "NONE", "0", "0", "0", "OnActivateEffect-UseSkill", "Ring-SonicScream", "None", "OnHitEffect-Common"));
			Rows.Add(new ActiveSkillLibraryRow("SONIC_WAVE_NORMAL_ATTACK_2", "Sonic Scream", "A basic sound wave attack.", "0", "CIRCLE", "FALSE", "1.0, 1.0", "DAMAGE", "OPPONENT", "RING", "FALSE", "TRUE", "TRUE", "1", "0", "25", "-1", "1.3", "NONE", "0", "0", "0", "OnActivateEffect-UseSkill", "Ring-SonicScream", "None", "OnHitEffect-Common"));
			Rows.Add(new ActiveSkillLibraryRow("SONIC_WAVE_NORMAL_ATTACK_3", "Sonic Scream", "A basic sound wave attack.", "0", "CIRCLE", "FALSE", "1.0, 1.0", "DAMAGE", "OPPONENT", "RING", "FALSE", "TRUE", "TRUE", "1", "0", "25", "-1", "1.1", "NONE", "0", "0", "0", "OnActivateEffect-UseSkill", "Ring-SonicScream", "None", "OnHitEffect-Common"));
			// Index 22. GetRow("SONIC_WAVE_SKLL_ATTACK_1") parses to 22 and returns this row. Here
			// both numbers inside the seventh value change per tier: "3.0, 5.0", "4.0, 7.0", "5.0,
			// 8.0".
			Rows.Add(new ActiveSkillLibraryRow("SONIC_WAVE_SKLL_ATTACK_1", "Thunder Roar", "A powerful sound wave attack.", "500", "CIRCLE", "FALSE", "3.0, 5.0", "DAMAGE", "OPPONENT", "RING", "TRUE", "FALSE", "TRUE", "1", "0", "200", "-1", "50", "NONE", "0", "0", "0", "OnActivateEffect-UseSkill", "Ring-ThunderRoar", "None", "OnHitEffect-Common"));
			Rows.Add(new ActiveSkillLibraryRow("SONIC_WAVE_SKLL_ATTACK_2", "Thunder Roar", "A powerful sound wave attack.", "1000", "CIRCLE", "FALSE", "4.0, 7.0", "DAMAGE", "OPPONENT", "RING", "TRUE", "FALSE", "TRUE", "1", "0", "200", "-1", "50", "NONE", "0", "0", "0", "OnActivateEffect-UseSkill", "Ring-ThunderRoar", "None", "OnHitEffect-Common"));
			Rows.Add(new ActiveSkillLibraryRow("SONIC_WAVE_SKLL_ATTACK_3", "Thunder Roar", "A powerful sound wave attack.", "2000", "CIRCLE", "FALSE", "5.0, 8.0", "DAMAGE", "OPPONENT", "RING", "TRUE", "FALSE", "TRUE", "1", "0", "200", "-1", "50", "NONE", "0", "0", "0", "OnActivateEffect-UseSkill", "Ring-ThunderRoar", "None", "OnHitEffect-Common"));
			// Index 25. The katana tiers change four numbers together. The eighteenth value falls
			// 1, 0.85, 0.7, while the twentieth, twenty-first and twenty-second rise (0.3/0.1/3 up
			// to 0.5/0.3/5).
			Rows.Add(new ActiveSkillLibraryRow("SHADOW_BLADE_NORMAL_ATTACK_1", "Katana Slash", "A normal katana sword slash.", "0", "OVAL", "TRUE", "1.0, 1.0", "DAMAGE", "OPPONENT", "INSTANT", "FALSE", "TRUE", "FALSE", "1", "0", "3", "1", "1", "BLEED", "0.3", "0.1", "3", "OnActivateEffect-UseSkill", "None", "None", "OnHitEffect-SwordCut"));
			Rows.Add(new ActiveSkillLibraryRow("SHADOW_BLADE_NORMAL_ATTACK_2", "Katana Slash", "A normal katana sword slash.", "0", "OVAL", "TRUE", "1.0, 1.0", "DAMAGE", "OPPONENT", "INSTANT", "FALSE", "TRUE", "FALSE", "1", "0", "3", "1", "0.85", "BLEED", "0.4", "0.2", "4", "OnActivateEffect-UseSkill", "None", "None", "OnHitEffect-SwordCut"));
			Rows.Add(new ActiveSkillLibraryRow("SHADOW_BLADE_NORMAL_ATTACK_3", "Katana Slash", "A normal katana sword slash.", "0", "OVAL", "TRUE", "1.0, 1.0", "DAMAGE", "OPPONENT", "INSTANT", "FALSE", "TRUE", "FALSE", "1", "0", "3", "1", "0.7", "BLEED", "0.5", "0.3", "5", "OnActivateEffect-UseSkill", "None", "None", "OnHitEffect-SwordCut"));
			// Index 28. These three rows are the only ones with "-1" as the fourteenth value.
			// Elsewhere that column holds 0, 1, 5, 7 or 10.
			Rows.Add(new ActiveSkillLibraryRow("SHADOW_BLADE_SKLL_ATTACK_1", "Shadow Dance", "Chop off enemies.", "600", "OVAL", "TRUE", "1.0, 2.0", "DAMAGE", "OPPONENT", "INSTANT", "TRUE", "FALSE", "FALSE", "-1", "0", "10", "-1", "40", "BLEED", "1", "0.3", "5", "OnActivateEffect-UseSkill", "None", "None", "OnHitEffect-SwordCut"));
			Rows.Add(new ActiveSkillLibraryRow("SHADOW_BLADE_SKLL_ATTACK_2", "Shadow Dance", "Chop off enemies.", "1200", "OVAL", "TRUE", "1.0, 2.5", "DAMAGE", "OPPONENT", "INSTANT", "TRUE", "FALSE", "FALSE", "-1", "0", "10", "-1", "40", "BLEED", "1", "0.4", "6", "OnActivateEffect-UseSkill", "None", "None", "OnHitEffect-SwordCut"));
			Rows.Add(new ActiveSkillLibraryRow("SHADOW_BLADE_SKLL_ATTACK_3", "Shadow Dance", "Chop off enemies.", "2400", "OVAL", "TRUE", "1.5, 3.0", "DAMAGE", "OPPONENT", "INSTANT", "TRUE", "FALSE", "FALSE", "-1", "0", "10", "-1", "40", "BLEED", "1", "0.5", "7", "OnActivateEffect-UseSkill", "None", "None", "OnHitEffect-SwordCut"));
			// Index 31, the DRAGON_EYE block (1 + 6 × 5). The normal tiers carry "POWER_DOWN" in
			// the nineteenth column and name a matching OnHitEffect in the last.
			Rows.Add(new ActiveSkillLibraryRow("DRAGON_EYE_NORMAL_ATTACK_1", "Mental Lock", "Confusing enemy's mental.", "0", "CIRCLE", "FALSE", "1.0, 1.0", "DAMAGE", "OPPONENT", "INSTANT", "FALSE", "TRUE", "FALSE", "1", "0", "1", "1", "1", "POWER_DOWN", "1", "0.5", "5", "OnActivateEffect-UseSkill", "None", "None", "OnHitEffect-PowerDown"));
			Rows.Add(new ActiveSkillLibraryRow("DRAGON_EYE_NORMAL_ATTACK_2", "Mental Lock", "Confusing enemy's mental.", "0", "CIRCLE", "FALSE", "1.0, 1.0", "DAMAGE", "OPPONENT", "INSTANT", "FALSE", "TRUE", "FALSE", "1", "0", "1", "1", "0.9", "POWER_DOWN", "1", "0.6", "5", "OnActivateEffect-UseSkill", "None", "None", "OnHitEffect-PowerDown"));
			Rows.Add(new ActiveSkillLibraryRow("DRAGON_EYE_NORMAL_ATTACK_3", "Mental Lock", "Confusing enemy's mental.", "0", "CIRCLE", "FALSE", "1.0, 1.0", "DAMAGE", "OPPONENT", "INSTANT", "FALSE", "TRUE", "FALSE", "1", "0", "1", "1", "0.8", "POWER_DOWN", "1", "0.7", "5", "OnActivateEffect-UseSkill", "None", "None", "OnHitEffect-PowerDown"));
			// Index 34. Unlike the other DRAGON_EYE rows above, these skill rows use "BUFFER" and
			// "ALLIANCE" in the eighth and ninth columns. The fifteenth and twenty-second values
			// both rise 15, 20, 25 across tiers.
			Rows.Add(new ActiveSkillLibraryRow("DRAGON_EYE_SKLL_ATTACK_1", "Potential Unleashed", "Power-up all heroes.", "700", "CIRCLE", "FALSE", "0.0, 0.0", "BUFFER", "ALLIANCE", "INSTANT", "TRUE", "FALSE", "TRUE", "0", "15", "200", "-1", "60", "POWER_UP", "1", "1", "15", "OnActivateEffect-UseSkill", "Instant-PowerUp", "None", "OnHitEffect-PowerUp"));
			Rows.Add(new ActiveSkillLibraryRow("DRAGON_EYE_SKLL_ATTACK_2", "Potential Unleashed", "Power-up all heroes.", "1400", "CIRCLE", "FALSE", "0.0, 0.0", "BUFFER", "ALLIANCE", "INSTANT", "TRUE", "FALSE", "TRUE", "0", "20", "200", "-1", "60", "POWER_UP", "1", "1", "20", "OnActivateEffect-UseSkill", "Instant-PowerUp", "None", "OnHitEffect-PowerUp"));
			Rows.Add(new ActiveSkillLibraryRow("DRAGON_EYE_SKLL_ATTACK_3", "Potential Unleashed", "Power-up all heroes.", "2800", "CIRCLE", "FALSE", "0.0, 0.0", "BUFFER", "ALLIANCE", "INSTANT", "TRUE", "FALSE", "TRUE", "0", "25", "200", "-1", "60", "POWER_UP", "1", "1", "25", "OnActivateEffect-UseSkill", "Instant-PowerUp", "None", "OnHitEffect-PowerUp"));
			// Index 37. The CRIMSON_RAY block is the only one using "LINE" in the fifth column and
			// "RAY" in the tenth.
			Rows.Add(new ActiveSkillLibraryRow("CRIMSON_RAY_NORMAL_ATTACK_1", "Laser Beam", "A laser beam attack in line.", "0", "LINE", "FALSE", "1.0, 1.0", "DAMAGE", "OPPONENT", "RAY", "FALSE", "TRUE", "TRUE", "1", "0", "2", "-1", "2", "NONE", "0", "0", "0", "OnActivateEffect-UseSkill", "Ray-LaserBeam", "None", "OnHitEffect-Common"));
			Rows.Add(new ActiveSkillLibraryRow("CRIMSON_RAY_NORMAL_ATTACK_2", "Laser Beam", "A laser beam attack in line.", "0", "LINE", "FALSE", "1.0, 1.0", "DAMAGE", "OPPONENT", "RAY", "FALSE", "TRUE", "TRUE", "1", "0", "2", "-1", "1.75", "NONE", "0", "0", "0", "OnActivateEffect-UseSkill", "Ray-LaserBeam", "None", "OnHitEffect-Common"));
			Rows.Add(new ActiveSkillLibraryRow("CRIMSON_RAY_NORMAL_ATTACK_3", "Laser Beam", "A laser beam attack in line.", "0", "LINE", "FALSE", "1.0, 1.0", "DAMAGE", "OPPONENT", "RAY", "FALSE", "TRUE", "TRUE", "1", "0", "2", "-1", "1.5", "NONE", "0", "0", "0", "OnActivateEffect-UseSkill", "Ray-LaserBeam", "None", "OnHitEffect-Common"));
			Rows.Add(new ActiveSkillLibraryRow("CRIMSON_RAY_SKLL_ATTACK_1", "Ultra Blast", "A powerful wide laser beam attack in line.", "800", "LINE", "FALSE", "1.0, 1.5", "DAMAGE", "OPPONENT", "RAY", "TRUE", "FALSE", "TRUE", "5", "0", "4", "-1", "50", "NONE", "0", "0", "0", "OnActivateEffect-UseSkill", "Ray-UltraBlast", "None", "OnHitEffect-Common"));
			Rows.Add(new ActiveSkillLibraryRow("CRIMSON_RAY_SKLL_ATTACK_2", "Ultra Blast", "A powerful wide laser beam attack in line.", "1600", "LINE", "FALSE", "2.0, 2.5", "DAMAGE", "OPPONENT", "RAY", "TRUE", "FALSE", "TRUE", "5", "0", "4", "-1", "50", "NONE", "0", "0", "0", "OnActivateEffect-UseSkill", "Ray-UltraBlast", "None", "OnHitEffect-Common"));
			Rows.Add(new ActiveSkillLibraryRow("CRIMSON_RAY_SKLL_ATTACK_3", "Ultra Blast", "A powerful wide laser beam attack in line.", "3200", "LINE", "FALSE", "2.5, 3.5", "DAMAGE", "OPPONENT", "RAY", "TRUE", "FALSE", "TRUE", "5", "0", "4", "-1", "50", "NONE", "0", "0", "0", "OnActivateEffect-UseSkill", "Ray-UltraBlast", "None", "OnHitEffect-Common"));
			// Index 43. The RUBBER_MAN normal rows pair "DIZZY" with a rising twentieth (0.3 to
			// 0.5) and twenty-first (0.5 to 0.7) value.
			Rows.Add(new ActiveSkillLibraryRow("RUBBER_MAN_NORMAL_ATTACK_1", "Rubber Knuckle", "A normal rubber blashing.", "0", "OVAL", "TRUE", "1.0, 1.0", "DAMAGE", "OPPONENT", "INSTANT", "FALSE", "TRUE", "FALSE", "1", "0", "5", "-1", "1.5", "DIZZY", "0.3", "0.5", "2", "OnActivateEffect-UseSkill", "None", "None", "OnHitEffect-Punch"));
			Rows.Add(new ActiveSkillLibraryRow("RUBBER_MAN_NORMAL_ATTACK_2", "Rubber Knuckle", "A normal rubber blashing.", "0", "OVAL", "TRUE", "1.0, 1.0", "DAMAGE", "OPPONENT", "INSTANT", "FALSE", "TRUE", "FALSE", "1", "0", "5", "-1", "1.3", "DIZZY", "0.4", "0.6", "2", "OnActivateEffect-UseSkill", "None", "None", "OnHitEffect-Punch"));
			Rows.Add(new ActiveSkillLibraryRow("RUBBER_MAN_NORMAL_ATTACK_3", "Rubber Knuckle", "A normal rubber blashing.", "0", "OVAL", "TRUE", "1.0, 1.0", "DAMAGE", "OPPONENT", "INSTANT", "FALSE", "TRUE", "FALSE", "1", "0", "5", "-1", "1.1", "DIZZY", "0.5", "0.7", "2", "OnActivateEffect-UseSkill", "None", "None", "OnHitEffect-Punch"));
			// Index 46. Both numbers inside the seventh value rise per tier ("1.5, 2.0" to "3.0,
			// 4.0"), and the fourth value doubles each tier: 900, 1800, 3600.
			Rows.Add(new ActiveSkillLibraryRow("RUBBER_MAN_SKLL_ATTACK_1", "Super Rubber Knuckle", "A powerful rubber blashing.", "900", "OVAL", "TRUE", "1.5, 2.0", "DAMAGE", "OPPONENT", "INSTANT", "FALSE", "TRUE", "FALSE", "7", "0", "2", "-1", "45", "DIZZY", "1", "0.5", "5", "OnActivateEffect-UseSkill", "None", "None", "OnHitEffect-Punch"));
			Rows.Add(new ActiveSkillLibraryRow("RUBBER_MAN_SKLL_ATTACK_2", "Super Rubber Knuckle", "A powerful rubber blashing.", "1800", "OVAL", "TRUE", "2.5, 3.0", "DAMAGE", "OPPONENT", "INSTANT", "FALSE", "TRUE", "FALSE", "7", "0", "2", "-1", "45", "DIZZY", "1", "0.6", "5", "OnActivateEffect-UseSkill", "None", "None", "OnHitEffect-Punch"));
			Rows.Add(new ActiveSkillLibraryRow("RUBBER_MAN_SKLL_ATTACK_3", "Super Rubber Knuckle", "A powerful rubber blashing.", "3600", "OVAL", "TRUE", "3.0, 4.0", "DAMAGE", "OPPONENT", "INSTANT", "FALSE", "TRUE", "FALSE", "7", "0", "2", "-1", "45", "DIZZY", "1", "0.7", "5", "OnActivateEffect-UseSkill", "None", "None", "OnHitEffect-Punch"));
			// Index 49. The DARK_WITCH normal rows differ per tier only in the eighteenth value
			// (1.2, 1.1, 1) and the twentieth (0.1, 0.2, 0.3).
			Rows.Add(new ActiveSkillLibraryRow("DARK_WITCH_NORMAL_ATTACK_1", "Dark Sphere", "A dark sphere that may causing fear.", "0", "CIRCLE", "FALSE", "1.0, 1.0", "DAMAGE", "OPPONENT", "PROJECTILE", "FALSE", "TRUE", "FALSE", "1", "0", "1", "1", "1.2", "FEAR", "0.1", "0", "3", "OnActivateEffect-UseSkill", "Projectile-DarkSphere", "None", "OnHitEffect-Common"));
			Rows.Add(new ActiveSkillLibraryRow("DARK_WITCH_NORMAL_ATTACK_2", "Dark Sphere", "A dark sphere that may causing fear.", "0", "CIRCLE", "FALSE", "1.0, 1.0", "DAMAGE", "OPPONENT", "PROJECTILE", "FALSE", "TRUE", "FALSE", "1", "0", "1", "1", "1.1", "FEAR", "0.2", "0", "3", "OnActivateEffect-UseSkill", "Projectile-DarkSphere", "None", "OnHitEffect-Common"));
			Rows.Add(new ActiveSkillLibraryRow("DARK_WITCH_NORMAL_ATTACK_3", "Dark Sphere", "A dark sphere that may causing fear.", "0", "CIRCLE", "FALSE", "1.0, 1.0", "DAMAGE", "OPPONENT", "PROJECTILE", "FALSE", "TRUE", "FALSE", "1", "0", "1", "1", "1", "FEAR", "0.3", "0", "3", "OnActivateEffect-UseSkill", "Projectile-DarkSphere", "None", "OnHitEffect-Common"));
			// Index 52. These are the first rows with a non-"None" twenty-fifth column
			// ("OnDetectEffect-Teleport") and with "None" in the last column. The three tiers
			// differ only in the fourth value.
			Rows.Add(new ActiveSkillLibraryRow("DARK_WITCH_SKLL_ATTACK_1", "Dark Portal", "A portal that teleport enemies to somewhere.", "1000", "CIRCLE", "FALSE", "0.0, 0.0", "DAMAGE", "OPPONENT", "INSTANT", "FALSE", "TRUE", "FALSE", "1", "0", "10", "-1", "90", "TELEPORT", "1", "5", "0", "OnActivateEffect-UseSkill", "Instant-Teleport", "OnDetectEffect-Teleport", "None"));
			Rows.Add(new ActiveSkillLibraryRow("DARK_WITCH_SKLL_ATTACK_2", "Dark Portal", "A portal that teleport enemies to somewhere.", "2000", "CIRCLE", "FALSE", "0.0, 0.0", "DAMAGE", "OPPONENT", "INSTANT", "FALSE", "TRUE", "FALSE", "1", "0", "10", "-1", "90", "TELEPORT", "1", "5", "0", "OnActivateEffect-UseSkill", "Instant-Teleport", "OnDetectEffect-Teleport", "None"));
			Rows.Add(new ActiveSkillLibraryRow("DARK_WITCH_SKLL_ATTACK_3", "Dark Portal", "A portal that teleport enemies to somewhere.", "4000", "CIRCLE", "FALSE", "0.0, 0.0", "DAMAGE", "OPPONENT", "INSTANT", "FALSE", "TRUE", "FALSE", "1", "0", "10", "-1", "90", "TELEPORT", "1", "5", "0", "OnActivateEffect-UseSkill", "Instant-Teleport", "OnDetectEffect-Teleport", "None"));
			Rows.Add(new ActiveSkillLibraryRow("CRAZY_DINO_NORMAL_ATTACK_1", "Berserker Claw", "A beast claw that may causing enemy bleeding.", "0", "OVAL", "TRUE", "1.0, 1.0", "DAMAGE", "OPPONENT", "INSTANT", "FALSE", "TRUE", "FALSE", "1", "0", "4", "-1", "1.4", "BLEED", "0.2", "0.1", "3", "OnActivateEffect-UseSkill", "None", "None", "OnHitEffect-ClawSlash"));
			Rows.Add(new ActiveSkillLibraryRow("CRAZY_DINO_NORMAL_ATTACK_2", "Berserker Claw", "A beast claw that may causing enemy bleeding.", "0", "OVAL", "TRUE", "1.0, 1.0", "DAMAGE", "OPPONENT", "INSTANT", "FALSE", "TRUE", "FALSE", "1", "0", "4", "-1", "1.2", "BLEED", "0.35", "0.15", "3", "OnActivateEffect-UseSkill", "None", "None", "OnHitEffect-ClawSlash"));
			Rows.Add(new ActiveSkillLibraryRow("CRAZY_DINO_NORMAL_ATTACK_3", "Berserker Claw", "A beast claw that may causing enemy bleeding.", "0", "OVAL", "TRUE", "1.0, 1.0", "DAMAGE", "OPPONENT", "INSTANT", "FALSE", "TRUE", "FALSE", "1", "0", "4", "-1", "1", "BLEED", "0.5", "0.2", "3", "OnActivateEffect-UseSkill", "None", "None", "OnHitEffect-ClawSlash"));
			// Index 58. "INSTANT_JUMP" appears in the tenth column only in these three rows.
			Rows.Add(new ActiveSkillLibraryRow("CRAZY_DINO_SKLL_ATTACK_1", "Crazy Stomp", "A powerful stomp that causing stun to enemies.", "1100", "OVAL", "TRUE", "2.0, 2.5", "DAMAGE", "OPPONENT", "INSTANT_JUMP", "TRUE", "FALSE", "FALSE", "1", "0", "14", "-1", "40", "STUN", "1", "0", "4", "OnActivateEffect-UseSkill", "None", "OnDetectEffect-Smash", "OnHitEffect-Common"));
			Rows.Add(new ActiveSkillLibraryRow("CRAZY_DINO_SKLL_ATTACK_2", "Crazy Stomp", "A powerful stomp that causing stun to enemies.", "2200", "OVAL", "TRUE", "2.5, 3.0", "DAMAGE", "OPPONENT", "INSTANT_JUMP", "TRUE", "FALSE", "FALSE", "1", "0", "14", "-1", "40", "STUN", "1", "0", "5", "OnActivateEffect-UseSkill", "None", "OnDetectEffect-Smash", "OnHitEffect-Common"));
			Rows.Add(new ActiveSkillLibraryRow("CRAZY_DINO_SKLL_ATTACK_3", "Crazy Stomp", "A powerful stomp that causing stun to enemies.", "4400", "OVAL", "TRUE", "4.0, 4.5", "DAMAGE", "OPPONENT", "INSTANT_JUMP", "TRUE", "FALSE", "FALSE", "1", "0", "14", "-1", "40", "STUN", "1", "0", "6", "OnActivateEffect-UseSkill", "None", "OnDetectEffect-Smash", "OnHitEffect-Common"));
			// Index 61. The POISON_LADY block uses the SKILL spelling, so its skill rows are
			// looked up as "POISON_LADY_SKILL_ATTACK_n".
			Rows.Add(new ActiveSkillLibraryRow("POISON_LADY_NORMAL_ATTACK_1", "Poison Kiss", "Poison gas attack.", "0", "CIRCLE", "FALSE", "1.0, 1.0", "DAMAGE", "OPPONENT", "INSTANT", "FALSE", "TRUE", "FALSE", "1", "0", "1", "1", "1", "POISON", "1", "0.1", "3", "OnActivateEffect-UseSkill", "None", "None", "OnHitEffect-Poison"));
			Rows.Add(new ActiveSkillLibraryRow("POISON_LADY_NORMAL_ATTACK_2", "Poison Kiss", "Poison gas attack.", "0", "CIRCLE", "FALSE", "1.0, 1.0", "DAMAGE", "OPPONENT", "INSTANT", "FALSE", "TRUE", "FALSE", "1", "0", "1", "1", "0.85", "POISON", "1", "0.15", "3", "OnActivateEffect-UseSkill", "None", "None", "OnHitEffect-Poison"));
			Rows.Add(new ActiveSkillLibraryRow("POISON_LADY_NORMAL_ATTACK_3", "Poison Kiss", "Poison gas attack.", "0", "CIRCLE", "FALSE", "1.0, 1.0", "DAMAGE", "OPPONENT", "INSTANT", "FALSE", "TRUE", "FALSE", "1", "0", "1", "1", "0.7", "POISON", "1", "0.2", "3", "OnActivateEffect-UseSkill", "None", "None", "OnHitEffect-Poison"));
			Rows.Add(new ActiveSkillLibraryRow("POISON_LADY_SKILL_ATTACK_1", "Deadly Poison", "Poison surrounding enemies.", "1200", "CIRCLE", "FALSE", "2.0, 2.5", "DAMAGE", "OPPONENT", "RING", "TRUE", "FALSE", "TRUE", "1", "0", "24", "-1", "55", "POISON", "1", "0.1", "3", "OnActivateEffect-UseSkill", "Ring-DeadlyPoison", "None", "None"));
			Rows.Add(new ActiveSkillLibraryRow("POISON_LADY_SKILL_ATTACK_2", "Deadly Poison", "Poison surrounding enemies.", "2400", "CIRCLE", "FALSE", "3.0, 3.5", "DAMAGE", "OPPONENT", "RING", "TRUE", "FALSE", "TRUE", "1", "0", "24", "-1", "55", "POISON", "1", "0.15", "3", "OnActivateEffect-UseSkill", "Ring-DeadlyPoison", "None", "None"));
			Rows.Add(new ActiveSkillLibraryRow("POISON_LADY_SKILL_ATTACK_3", "Deadly Poison", "Poison surrounding enemies.", "4800", "CIRCLE", "FALSE", "4.0, 5.0", "DAMAGE", "OPPONENT", "RING", "TRUE", "FALSE", "TRUE", "1", "0", "24", "-1", "55", "POISON", "1", "0.2", "3", "OnActivateEffect-UseSkill", "Ring-DeadlyPoison", "None", "None"));
			// Index 67. The rocket rows pair a projectile effect in the twenty-fourth column with
			// an explosion effect in the twenty-fifth, both as effect names given as strings.
			Rows.Add(new ActiveSkillLibraryRow("ROCKET_MACHINE_NORMAL_ATTACK_1", "Arm Rocket", "A rocket that causing splash damage to the area.", "0", "CIRCLE", "FALSE", "1.0, 1.0", "DAMAGE", "OPPONENT", "PROJECTILE", "FALSE", "TRUE", "TRUE", "1", "0", "5", "-1", "2", "NONE", "0", "0", "0", "OnActivateEffect-UseSkill", "Projectile-Rocket", "OnDetectEffect-Explosion", "None"));
			Rows.Add(new ActiveSkillLibraryRow("ROCKET_MACHINE_NORMAL_ATTACK_2", "Arm Rocket", "A rocket that causing splash damage to the area.", "0", "CIRCLE", "FALSE", "1.0, 1.0", "DAMAGE", "OPPONENT", "PROJECTILE", "FALSE", "TRUE", "TRUE", "1", "0", "5", "-1", "1.75", "NONE", "0", "0", "0", "OnActivateEffect-UseSkill", "Projectile-Rocket", "OnDetectEffect-Explosion", "None"));
			Rows.Add(new ActiveSkillLibraryRow("ROCKET_MACHINE_NORMAL_ATTACK_3", "Arm Rocket", "A rocket that causing splash damage to the area.", "0", "CIRCLE", "FALSE", "1.0, 1.0", "DAMAGE", "OPPONENT", "PROJECTILE", "FALSE", "TRUE", "TRUE", "1", "0", "5", "-1", "1.5", "NONE", "0", "0", "0", "OnActivateEffect-UseSkill", "Projectile-Rocket", "OnDetectEffect-Explosion", "None"));
			// Index 70. "RING_PROJECTILE" appears in the tenth column only in these three rows.
			// The fourth value doubles each tier: 1300, 2600, 5200.
			Rows.Add(new ActiveSkillLibraryRow("ROCKET_MACHINE_SKLL_ATTACK_1", "Missile Barrage", "Shooting multiple rockets to surrouding area.", "1300", "CIRCLE", "FALSE", "2.0, 3.0", "DAMAGE", "OPPONENT", "RING_PROJECTILE", "TRUE", "FALSE", "TRUE", "10", "0", "10", "-1", "60", "NONE", "0", "0", "0", "OnActivateEffect-UseSkill", "Projectile-Rocket", "OnDetectEffect-Explosion", "None"));
			Rows.Add(new ActiveSkillLibraryRow("ROCKET_MACHINE_SKLL_ATTACK_2", "Missile Barrage", "Shooting multiple rockets to surrouding area.", "2600", "CIRCLE", "FALSE", "3.0, 4.0", "DAMAGE", "OPPONENT", "RING_PROJECTILE", "TRUE", "FALSE", "TRUE", "10", "0", "10", "-1", "60", "NONE", "0", "0", "0", "OnActivateEffect-UseSkill", "Projectile-Rocket", "OnDetectEffect-Explosion", "None"));
			Rows.Add(new ActiveSkillLibraryRow("ROCKET_MACHINE_SKLL_ATTACK_3", "Missile Barrage", "Shooting multiple rockets to surrouding area.", "5200", "CIRCLE", "FALSE", "4.0, 5.5", "DAMAGE", "OPPONENT", "RING_PROJECTILE", "TRUE", "FALSE", "TRUE", "10", "0", "10", "-1", "60", "NONE", "0", "0", "0", "OnActivateEffect-UseSkill", "Projectile-Rocket", "OnDetectEffect-Explosion", "None"));
			// Index 73. From here to the end each name has one row, and the twenty-third column is
			// "None". Every hero row from index 1 to 72 has "OnActivateEffect-UseSkill" in that
			// column.
			Rows.Add(new ActiveSkillLibraryRow("ALIEN_NORMAL_ATTACK_1", "Normal Attack", "A basic melee attack.", "0", "OVAL", "TRUE", "1.0, 1.0", "DAMAGE", "OPPONENT", "INSTANT", "FALSE", "TRUE", "FALSE", "1", "0", "2", "1", "2.5", "NONE", "0", "0", "0", "None", "None", "None", "OnHitEffect-Common"));
			Rows.Add(new ActiveSkillLibraryRow("BEAST_NORMAL_ATTACK_1", "Normal Attack", "A basic melee attack.", "0", "OVAL", "TRUE", "1.0, 1.0", "DAMAGE", "OPPONENT", "INSTANT", "FALSE", "TRUE", "FALSE", "1", "0", "2", "1", "4.5", "BLEED", "0.3", "0.1", "3", "None", "None", "None", "OnHitEffect-ClawSlash"));
			Rows.Add(new ActiveSkillLibraryRow("WHITE_BEAST_NORMAL_ATTACK_1", "Normal Attack", "A basic melee attack.", "0", "OVAL", "TRUE", "1.0, 1.0", "DAMAGE", "OPPONENT", "INSTANT", "FALSE", "TRUE", "FALSE", "1", "0", "2", "1", "5", "BLEED", "0.3", "0.1", "3", "None", "None", "None", "OnHitEffect-ClawSlash"));
			Rows.Add(new ActiveSkillLibraryRow("FANG_NORMAL_ATTACK_1", "Normal Attack", "A basic melee attack.", "0", "OVAL", "TRUE", "1.0, 1.0", "DAMAGE", "OPPONENT", "INSTANT", "FALSE", "TRUE", "FALSE", "1", "0", "2", "1", "1.5", "BLEED", "0.3", "0.1", "3", "None", "None", "None", "OnHitEffect-Common"));
			Rows.Add(new ActiveSkillLibraryRow("BLACK_FANG_NORMAL_ATTACK_1", "Normal Attack", "A basic melee attack.", "0", "OVAL", "TRUE", "1.0, 1.0", "DAMAGE", "OPPONENT", "INSTANT", "FALSE", "TRUE", "FALSE", "1", "0", "2", "1", "1.5", "BLEED", "0.3", "0.1", "3", "None", "None", "None", "OnHitEffect-Common"));
			Rows.Add(new ActiveSkillLibraryRow("ELECTRIC_NORMAL_ATTACK_1", "Normal Attack", "A basic melee attack.", "0", "OVAL", "TRUE", "1.0, 1.0", "DAMAGE", "OPPONENT", "INSTANT", "FALSE", "TRUE", "FALSE", "1", "0", "2", "1", "3", "NONE", "0", "0", "0", "None", "None", "None", "OnHitEffect-Shock"));
			Rows.Add(new ActiveSkillLibraryRow("RADIATION_NORMAL_ATTACK_1", "Normal Attack", "A basic melee attack.", "0", "OVAL", "TRUE", "1.0, 1.0", "DAMAGE", "OPPONENT", "INSTANT", "FALSE", "TRUE", "FALSE", "1", "0", "2", "1", "3", "NONE", "0", "0", "0", "None", "None", "None", "OnHitEffect-Common"));
			Rows.Add(new ActiveSkillLibraryRow("HYDRO_NORMAL_ATTACK_1", "Normal Attack", "A basic melee attack.", "0", "OVAL", "TRUE", "1.0, 1.0", "DAMAGE", "OPPONENT", "INSTANT", "FALSE", "TRUE", "FALSE", "1", "0", "2", "1", "3", "NONE", "0", "0", "0", "None", "None", "None", "OnHitEffect-Common"));
			Rows.Add(new ActiveSkillLibraryRow("SAND_NORMAL_ATTACK_1", "Normal Attack", "A basic melee attack.", "0", "OVAL", "TRUE", "1.0, 1.0", "DAMAGE", "OPPONENT", "INSTANT", "FALSE", "TRUE", "FALSE", "1", "0", "2", "1", "3", "NONE", "0", "0", "0", "None", "None", "None", "OnHitEffect-Common"));
			Rows.Add(new ActiveSkillLibraryRow("TROOPER_NORMAL_ATTACK_1", "Normal Attack", "A basic melee attack.", "0", "OVAL", "TRUE", "1.0, 1.0", "DAMAGE", "OPPONENT", "INSTANT", "FALSE", "TRUE", "FALSE", "1", "0", "2", "1", "2", "NONE", "0", "0", "0", "None", "None", "None", "OnHitEffect-Common"));
			// Index 83. This row uses "CIRCLE" in the fifth column and "FALSE" in the sixth. The
			// melee rows around it use "OVAL" and "TRUE".
			Rows.Add(new ActiveSkillLibraryRow("GUNNER_NORMAL_ATTACK_1", "Normal Attack", "A basic rangeattack.", "0", "CIRCLE", "FALSE", "1.0, 1.0", "DAMAGE", "OPPONENT", "INSTANT", "FALSE", "TRUE", "FALSE", "1", "0", "2", "1", "2.5", "NONE", "0", "0", "0", "None", "None", "None", "OnHitEffect-Common"));
			Rows.Add(new ActiveSkillLibraryRow("GIANT_NORMAL_ATTACK_1", "Normal Attack", "A basic melee attack.", "0", "OVAL", "TRUE", "1.0, 1.0", "DAMAGE", "OPPONENT", "INSTANT", "FALSE", "TRUE", "FALSE", "1", "0", "2", "1", "4", "STUN", "0.3", "0", "2", "None", "None", "None", "OnHitEffect-Common"));
			// Indices 85 to 87 are the three thrower rows. They share "SPRAY", "5" in the
			// fourteenth column and "3.5" in the eighteenth, and differ in their status name and
			// in which spray effect they name in the twenty-fourth column.
			Rows.Add(new ActiveSkillLibraryRow("FLAME_THROWER_NORMAL_ATTACK_1", "Normal Attack", "A basic spray range attack.", "0", "CIRCLE", "FALSE", "1.0, 1.0", "DAMAGE", "OPPONENT", "SPRAY", "FALSE", "TRUE", "FALSE", "5", "0", "3", "-1", "3.5", "NONE", "0", "0", "0", "None", "Spray-ShortFlameFire", "None", "None"));
			Rows.Add(new ActiveSkillLibraryRow("ICE_THROWER_NORMAL_ATTACK_1", "Normal Attack", "A basic spray range attack.", "0", "CIRCLE", "FALSE", "1.0, 1.0", "DAMAGE", "OPPONENT", "SPRAY", "FALSE", "TRUE", "FALSE", "5", "0", "3", "-1", "3.5", "SLOW", "0.3", "0.3", "3", "None", "Spray-ShortIceBlast", "None", "None"));
			Rows.Add(new ActiveSkillLibraryRow("POISON_THROWER_NORMAL_ATTACK_1", "Normal Attack", "A basic spray range attack.", "0", "CIRCLE", "FALSE", "1.0, 1.0", "DAMAGE", "OPPONENT", "SPRAY", "FALSE", "TRUE", "FALSE", "5", "0", "3", "-1", "3.5", "POISON", "0.3", "0.1", "3", "None", "Spray-ShortPoisonGas", "None", "None"));
			// Indices 88 to 90 are the generator rows. They use "BUFFER" and "ALLIANCE" like the
			// DRAGON_EYE skill rows, and name both a detect effect and a hit effect.
			Rows.Add(new ActiveSkillLibraryRow("HEALTH_GENERATOR_NORMAL_ATTACK_1", "Normal Attack", "A basic buff attack.", "0", "OVAL", "FALSE", "1.0, 1.0", "BUFFER", "ALLIANCE", "INSTANT", "FALSE", "TRUE", "TRUE", "1", "0", "5", "-1", "5", "HEAL", "1", "0.1", "1", "None", "None", "OnDetectEffect-Heal", "OnHitEffect-Heal"));
			Rows.Add(new ActiveSkillLibraryRow("POWER_GENERATOR_NORMAL_ATTACK_1", "Normal Attack", "A basic buff attack.", "0", "OVAL", "FALSE", "1.0, 1.0", "BUFFER", "ALLIANCE", "INSTANT", "FALSE", "TRUE", "TRUE", "1", "0", "5", "-1", "7", "POWER_UP", "1", "0.2", "10", "None", "None", "OnDetectEffect-Buff", "OnHitEffect-PowerUp"));
			// Index 90. The twenty-first value here is 50, while the other two generator rows have
			// 0.1 and 0.2 in that column.
			Rows.Add(new ActiveSkillLibraryRow("SHIELD_GENERATOR_NORMAL_ATTACK_1", "Normal Attack", "A basic buff attack.", "0", "OVAL", "FALSE", "1.0, 1.0", "BUFFER", "ALLIANCE", "INSTANT", "FALSE", "TRUE", "TRUE", "1", "0", "5", "-1", "7", "SHIELD", "1", "50", "10", "None", "None", "OnDetectEffect-Shield", "OnHitEffect-Shield"));
			Rows.Add(new ActiveSkillLibraryRow("DESTROYER_NORMAL_ATTACK_1", "Normal Attack", "A basic melee attack.", "0", "OVAL", "TRUE", "1.0, 1.0", "DAMAGE", "OPPONENT", "INSTANT", "FALSE", "TRUE", "TRUE", "1", "0", "3", "1", "5", "STUN", "0.3", "0", "2", "None", "None", "OnDetectEffect-Smash", "OnHitEffect-Common"));
			Rows.Add(new ActiveSkillLibraryRow("DROID_NORMAL_ATTACK_1", "Normal Attack", "A basic melee attack.", "0", "OVAL", "TRUE", "1.0, 1.0", "DAMAGE", "OPPONENT", "INSTANT", "FALSE", "TRUE", "FALSE", "1", "0", "2", "1", "2.5", "NONE", "0", "0", "0", "None", "None", "None", "OnHitEffect-Common"));
			Rows.Add(new ActiveSkillLibraryRow("TANK_NORMAL_ATTACK_1", "Normal Attack", "A basic range attack.", "0", "CIRCLE", "FALSE", "1.0, 1.0", "DAMAGE", "OPPONENT", "INSTANT", "FALSE", "TRUE", "TRUE", "1", "0", "3", "1", "7", "NONE", "0", "0", "0", "None", "None", "None", "OnHitEffect-Common"));
			// Indices 94 to 96 are the boss rows. The alien and general rows both carry 3 and 5 in
			// the twenty-first and twenty-second columns even though the nineteenth is "NONE".
			Rows.Add(new ActiveSkillLibraryRow("BOSS_ALIEN_NORMAL_ATTACK_1", "Normal Attack", "A basic melee attack.", "0", "OVAL", "TRUE", "1.0, 1.0", "DAMAGE", "OPPONENT", "INSTANT", "FALSE", "TRUE", "TRUE", "1", "0", "3", "1", "5", "NONE", "0", "3", "5", "None", "None", "OnDetectEffect-AlienPower", "OnHitEffect-Common"));
			Rows.Add(new ActiveSkillLibraryRow("BOSS_GENERAL_NORMAL_ATTACK_1", "Normal Attack", "A basic range attack.", "0", "OVAL", "FALSE", "1.0, 1.0", "DAMAGE", "OPPONENT", "INSTANT", "FALSE", "TRUE", "TRUE", "1", "0", "3", "1", "3.5", "NONE", "0", "3", "5", "None", "None", "OnDetectEffect-Explosion", "OnHitEffect-Common"));
			Rows.Add(new ActiveSkillLibraryRow("BOSS_GOLEM_NORMAL_ATTACK_1", "Normal Attack", "A basic melee attack.", "0", "OVAL", "TRUE", "1.0, 1.0", "DAMAGE", "OPPONENT", "INSTANT", "FALSE", "FALSE", "TRUE", "1", "0", "3", "1", "5", "STUN", "0.5", "0", "3", "None", "None", "OnDetectEffect-Smash", "OnHitEffect-Common"));
			// Index 97, the last row. It must stay last to match BOOSTER_BOMB = 97. Its seventh
			// value is "150.0, 150.0", far larger than any other row's, and its eighteenth value
			// is 0.
			Rows.Add(new ActiveSkillLibraryRow("BOOSTER_BOMB", "Booster Bomb", "A Bomb that hit an area of enemies", "0", "OVAL", "FALSE", "150.0, 150.0", "DAMAGE", "OPPONENT", "INSTANT", "TRUE", "FALSE", "TRUE", "1", "0", "15", "-1", "0", "NONE", "0", "0", "0", "None", "None", "OnDetectEffect-Explosion", "OnHitEffect-Common"));
		}
        
        /// <summary>
        /// The only way to reach the table, because the constructor is private. The first read
        /// triggers the nested type's initializer, which builds all 98 rows. Every later read
        /// returns that same object.
        /// </summary>
        public static ActiveSkillLibrary Instance {
            get { return NestedActiveSkillLibrary.instance; }
        }
        
	    /// <summary>
	    /// Public and mutable. Any code holding Instance can add, remove or reorder entries, and
	    /// every lookup below indexes this list by position, so such changes shift which row each
	    /// rowIds member returns. Lookups hand back the stored row objects themselves, not copies.
	    /// </summary>
	    public List<ActiveSkillLibraryRow> Rows = new List<ActiveSkillLibraryRow>();

        /// <summary>
        /// Resolves a member name to a row through the IGoogle2uRow interface. Enum.Parse turns the
        /// text into a rowIds value, the value is cast to int, and that int indexes Rows. For
        /// example, "FROZEN_SKILL_ATTACK_2" becomes 17 and returns Rows[17], the second "Sub Zero"
        /// row.
        /// </summary>
        public IGoogle2uRow GetGenRow(string in_RowString)
        {
            // Stays null unless the lookup succeeds, so a failed lookup returns null rather than
            // throwing. Callers must check for null.
            IGoogle2uRow return_Row = null;

            try {
                // Enum.Parse also accepts numeric text, so "5" returns Rows[5]. A number past 97,
                // such as "200", parses without error, and the list indexer then throws
                // ArgumentOutOfRangeException. That exception derives from ArgumentException, so
                // the catch below handles it too.
                return_Row = this.Rows[(int) Enum.Parse(typeof(rowIds), in_RowString)];
            }
            catch(System.ArgumentException) {
                // Reached for unknown names, wrong case, empty or whitespace text, and null input
                // (ArgumentNullException also derives from ArgumentException). The message goes to
                // the Unity console through Debug.LogError, and execution continues to return
                // null. For null input, the name part of the message is empty.
                UnityEngine.Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
            }  

            return return_Row;
        }

        /// <summary>
        /// Looks up a row by enum member through the IGoogle2uRow interface. The member's integer
        /// value is the list index, so rowIds.NONE gives Rows[0] and rowIds.BOOSTER_BOMB gives
        /// Rows[97].
        /// </summary>
        public IGoogle2uRow GetGenRow(rowIds in_RowID)
        {
            IGoogle2uRow return_Row = null;

            try {
                // No parsing happens here. The cast is a plain conversion, and the result is
                // correct only while the enum values and the Add order stay aligned.
                return_Row = this.Rows[(int) in_RowID];
            }
            catch(System.Collections.Generic.KeyNotFoundException exception) {
                UnityEngine.Debug.LogError(in_RowID + " not found: " + exception.Message);
            }  

            return return_Row;
        }

        /// <summary>
        /// Same positional lookup as the rowIds overload of GetGenRow, but it returns the concrete
        /// ActiveSkillLibraryRow, so callers need no cast to reach row-specific members. For
        /// example, GetRow(rowIds.CRIMSON_RAY_NORMAL_ATTACK_1) returns Rows[37].
        /// </summary>
        public ActiveSkillLibraryRow GetRow(rowIds in_RowID)
        {
            ActiveSkillLibraryRow return_Row = null;

            try {
                // Returns the object stored in Rows. Changes made through it are visible to every
                // later lookup of the same member.
                return_Row = this.Rows[(int) in_RowID];
            }
            catch(System.Collections.Generic.KeyNotFoundException exception) {
                UnityEngine.Debug.LogError(in_RowID + " not found: " + exception.Message);
            }  

            return return_Row;
        }

        /// <summary>
        /// String counterpart of GetRow, with the same parsing rules as the string overload of
        /// GetGenRow: exact, case-sensitive names, numeric text accepted, and null returned after
        /// logging on failure. For example, "DRAGON_EYE_SKLL_ATTACK_3" becomes 36 and returns the
        /// third "Potential Unleashed" row.
        /// </summary>
        public ActiveSkillLibraryRow GetRow(string in_RowString)
        {
            ActiveSkillLibraryRow return_Row = null;

            try {
                // The cast to int is applied to the boxed enum that Enum.Parse returns. The
                // resulting integer is the index into Rows.
                return_Row = this.Rows[(int) Enum.Parse(typeof(rowIds), in_RowString)];
            }
            catch(System.ArgumentException) {
                // Handles the same failures as the string overload of GetGenRow: unknown or
                // misspelled names such as "DRAGON_EYE_SKILL_ATTACK_3", null input, and numeric
                // text beyond index 97. Each is logged and leaves return_Row null.
                UnityEngine.Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
            }  

            return return_Row;
        }
    }
}
