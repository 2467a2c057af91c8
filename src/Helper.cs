/*
 * Static helpers that parse enums case-insensitively, switch a transform's direct children on or
 * off, join strings with commas, and format numbers with an explicit plus sign.
 */
using System;

using UnityEngine;

public class Helper
{
    public static T ParseEnum<T>(string value)
    {
        // Enum.Parse throws when the name matches no member.
        return (T)System.Enum.Parse(typeof(T), value, true);
    }

    public static void SetAllChildsActive(Transform target, bool isActive)
    {
        foreach (Transform child in target)
        {
            child.gameObject.SetActive(isActive);
        }

        // The parent is always activated, whatever isActive is, and only direct children take
        // isActive.
        target.gameObject.SetActive(true);
    }

    public static string ListToString(string[] list)
    {
        if (list != null)
        {
            return string.Join(",", list);
        }

        return string.Empty;
    }

    public static string GetNumberWithSign(float number)
    {
        // Zero and negatives get no added sign; for example, 2.5 gives "+2.5" and -1 gives "-1".
        if (number > 0)
        {
            return "+" + number.ToString();
        }
        else
        {
            return number.ToString();
        }
    }
}
