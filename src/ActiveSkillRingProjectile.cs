using System;
using UnityEngine;

public class ActiveSkillRingProjectile : ActiveSkillBase
{
	public bool Cast(float damage, Actor casterActor, bool isCritical)
    {
        if (!this.ValidateSkillCast())
        {
            return false;
        }
        bool flag = false;
        if (this.Skill.OnCastPrefabName != "None")
        {
            Transform body = casterActor.GetBody();
            Vector2 a = Vector2.zero;
            Vector2 b = Vector2.zero;
            // NumberOfShots of 0 or less returns null, and the loop's Length access then throws.
            Vector2[] firePointsInCircle = this.GetFirePointsInCircle(body.GetXY(), this.Skill.NumberOfShots);
            for (int i = 0; i < firePointsInCircle.Length; i++)
            {
                GameObject objectByName = ObjectPoolManager.Instance.GetObjectByName<GameObject>(this.Skill.OnCastPrefabName, true);
                if (objectByName != null)
                {
                    ProjectileController component = objectByName.GetComponent<ProjectileController>();
                    if (component != null)
                    {
                        a = firePointsInCircle[i] - body.GetXY();
                        // Every projectile heads to a point rangeFromCenter from the body centre,
                        // along its own spoke.
                        b = body.GetXY() + a.normalized * this.rangeFromCenter;
                        component.ShootTo(firePointsInCircle[i], b, b, this.Skill.TypeOfAOE, this.Skill.AOERange, damage, isCritical, this.Skill.IsEffectTriggered, this.Skill.OnDetectPrefabName, new Action<object[]>(this.OnExplosionAOEDetected));
                        // castCount rises once per projectile, so one cast of N shots uses N shots
                        // of the shot limit.
                        this.castCount++;
                        flag = true;
                    }
                }
                // After one success flag stays true, so later spawn failures are skipped rather
                // than ending the volley.
                if (!flag)
                {
                    return flag;
                }
            }
        }
        return flag;
    }

    private Vector2[] GetFirePointsInCircle(Vector2 centerPoint, int numberOfFirePoint)
    {
        if (numberOfFirePoint <= 0)
        {
            return null;
        }
        // One full turn split evenly, e.g. 4 points at 0, 90, 180 and 270 degrees.
        float num = 6.28318548f / (float)numberOfFirePoint;
        Vector2[] array = new Vector2[numberOfFirePoint];
        for (int i = 0; i < array.Length; i++)
        {
            float num2 = Mathf.Cos(num * (float)i);
            float num3 = Mathf.Sin(num * (float)i);
            // Points lie on a unit circle around the centre, starting to the right and going
            // counter‑clockwise.
            array[i] = new Vector2(centerPoint.x + num2, centerPoint.y + num3);
        }
        return array;
    }

    public float rangeFromCenter = 1f;
}
