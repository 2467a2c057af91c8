/*
 * Base class that holds back subclasses' per-frame work until Start has run OnInitStart. Update
 * and LateUpdate forward to OnUpdate and OnLateUpdate only once m_ready is set.
 */
using UnityEngine;

using System.Collections;
using System.Collections.Generic;

public class MonoBehaviourEx : MonoBehaviour
{
    bool m_ready = false;

    protected virtual IEnumerator Start()
    {
        // Unity resumes a coroutine that yields a plain value on the next frame, so OnInitStart
        // runs one frame after Start begins.
        yield return GameFacade.IsInstanceReady;

        OnInitStart();

        m_ready = true;
    }

    protected virtual void OnInitStart() { }

    protected virtual void Update()
    {
        if (m_ready)
        {
            OnUpdate();
        }
    }

    protected virtual void LateUpdate()
    {
        if (m_ready)
        {
            OnLateUpdate();
        }
    }

    protected virtual void OnUpdate() { }

    protected virtual void OnLateUpdate() { }

}
