/*
 * Fades a splash sprite in from transparent to white, holds it, fades it back to transparent and
 * then loads the main menu.
 */
using DG.Tweening;
using UnityEngine;

public class SplashScreenTransition : MonoBehaviour {
    public float m_fadeInSeconds;
    public float m_fadeOutSeconds;

    public float m_displayInSeconds;

    public tk2dSprite m_sprite;
	// Use this for initialization
    void Start()
    {

        Color color = m_sprite.color;
        color.a = 0;
        m_sprite.color = color;
        DOTween.To(() =>
        {
            return m_sprite.color;
        }, x =>
        {
            m_sprite.color = x;
        }, Color.white, m_fadeInSeconds);

        // Both tweens start together, so the fade-out is delayed by the fade-in plus display time.
        // With 1, 2 and 1 seconds it begins at 3 and the scene loads at 4.
        DOTween.To(() =>
        {
            return m_sprite.color;
        }, x =>
        {
            m_sprite.color = x;
        },color, m_fadeOutSeconds).SetDelay(m_fadeInSeconds + m_displayInSeconds).OnComplete(OnCompletedFadeOutListener);

        
    }

    void OnCompletedFadeOutListener()
    {
        GameController.LoadScene(GameScene.MAIN_MENU, false);
    }

}
