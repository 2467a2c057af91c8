/*
 * Runs game setup when constructed and exposes a static readiness flag, set true once GameSetup
 * returns, which MonoBehaviourEx reads in Start.
 */
using UnityEngine;

public class GameFacade
{
    private static bool m_isInstanceReady = false;

    private GameFacade m_instance = null;

    public GameFacade()
    {
        if (m_instance == null)
        {
            m_instance = this;
        }

        //At the begining, it is not prepared
        m_isInstanceReady = false;
        GameSetup();
        m_isInstanceReady = true;
    }

    public static bool IsInstanceReady
    {
        get
        {
            return m_isInstanceReady;
        }
    }

    private void GameSetup()
    {

    }
}
