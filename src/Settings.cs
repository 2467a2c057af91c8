/*
 * Serializable tuning values: booster hero power and point amounts, shield rates for one to three
 * stars, an ad switch, and tile colours.
 */
using UnityEngine;

[System.Serializable]
public class Settings
{
    public TileSettings tileSettings;

    public float boosterHeroPowerValue = 0.3f;
    public int boosterHeroPointValue = 3;

    // shield effect rate
    public float shieldRateOf1Star = 0.1f;
    public float shieldRateOf2Star = 0.6f;
    public float shieldRateOf3Star = 1f;

    public bool isAdActivate = false;

    [System.Serializable]
    public class TileSettings
    {
        public Color tileActiveColor = Color.white;
        public Color tileHighlighColor = Color.red;
    }
}
