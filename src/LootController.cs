/*
 * Places collectible loot under a shared container that is created on demand under the UI camera.
 * CreateLoot takes a pooled object named Loot, reparents it into that container and hands it the
 * drop parameters.
 */
using UnityEngine;
using System;

public class LootController : Singleton<LootController>
{
    private const string    LOOT_CONTAINER_NAME = "LootContainer";
    private const float     LOOT_CONTAINER_DEPTH = 10f;

    private GameObject lootContainer;

    /// <summary>
    /// The container is recreated if it has not been made yet or if it was destroyed, and sits at
    /// local z 10 on the GUI layer under the UI camera.
    /// </summary>
    private GameObject LootContainer
    {
        get
        {
            if (lootContainer == null)
            {
                lootContainer = new GameObject();
                lootContainer.name = LOOT_CONTAINER_NAME;
                lootContainer.transform.SetTransformParent(CameraController.UICamera.transform);
                lootContainer.transform.SetLocalZ(LOOT_CONTAINER_DEPTH);
                lootContainer.layer = LayerMask.NameToLayer("GUI");
            }
            return lootContainer;
        }
    }

    /// <summary>
    /// Returns null when the pool gives no object or the object has no Loot component. In that case
    /// Drop is not called and the callback never runs.
    /// </summary>
    public Loot CreateLoot(Vector3 targetLocation, LootType type, int quantity, GameObject collector, Action<LootType, int> onCollectedEventCallback, float delay = 0f)
    {
        GameObject lootObject = ObjectPoolManager.Instance.GetObjectByName<GameObject>("Loot", true);

        Loot loot = null;

        if (lootObject != null)
        {
            loot = lootObject.GetComponent<Loot>();

            if (loot != null)
            {
                loot.transform.SetTransformParent(LootContainer.transform);
                loot.Drop(targetLocation, type, quantity, collector, onCollectedEventCallback, delay);
            }
        }

        return loot;

    }
}
