/*
 * Plays a skill banner in which a portrait sprite and a skill-name text slide in, hold, then slide
 * out over a particle background, between points anchored to the UI camera. Awake anchors those
 * points, and Start parks the pieces at their starting positions and hides them. Play sets the
 * sprite and text, shows them and builds a DOTween sequence. When the sequence runs to its end,
 * OnCompleted calls Stop and then raises onCompletedCallback.
 */
using UnityEngine;
using DG.Tweening;

public class ComicStyleEffectManager : MonoSingleton<ComicStyleEffectManager>
{
    #region Serializable Fields
    /// <summary>
    /// Single listener raised at the end of each finished sequence, after the effect has been
    /// hidden; null means nothing is called.
    /// </summary>
    public System.Action onCompletedCallback;
    public GameObject blockCollider;
    public tk2dSprite spritePortrait;
    public tk2dTextMesh textSkillName;
    public ParticleSystem particleBackground;

    public Transform portraitStartPoint;
    public Transform portraitEndPoint;
    public Transform textStartPoint;
    public Transform textMidPoint;
    public Transform textEndPoint;
    public Transform particlePoint;

    /// <summary>
    /// Seconds the portrait and text hold at their middle positions between the enter and exit
    /// tweens; this adds to the duration passed to Play.
    /// </summary>
    public float sequenceInterval;
    #endregion

    private int tweenerCompletedCounter;

    #region Monobehaviours
    private void Awake()
    {
        ResetPosition();
    }

    private void Start()
    {
        // Parks the pieces before hiding them, so nothing is visible until Play.
        Reset();

        SetVisible(false);
        particleBackground.Stop(true);
    }
    #endregion

    #region Public Methods
    public void Reset()
    {
        Vector3 initialPosition = portraitStartPoint.position;
        // Shifts the portrait left by its full untrimmed width, e.g. start x 0 and width 3 gives x
        // -3, so the slide-in begins one sprite width left of the start point.
        initialPosition.x -= spritePortrait.GetUntrimmedBounds().size.x;

        spritePortrait.transform.position = initialPosition;
        textSkillName.transform.position = textStartPoint.position;
    }

    public void Play(string spriteName, string skillName, float duration)
    {
        SetComicStyleEffectAsset(spriteName, skillName);

        SetVisible(true);
        particleBackground.Play(true);

        // Half the duration enters and half exits, with sequenceInterval between: duration 2 and
        // interval 0.5 give 1 s in, 0.5 s hold and 1 s out, 2.5 s in total.
        float tweenDuration = duration / 2;
        HandleTweens(tweenDuration, tweenDuration);
    }

    public void Stop()
    {
        SetVisible(false);
        particleBackground.Stop(true);
    }
    #endregion

    #region Private Methods
    private void ResetPosition()
    {
        // The anchors below are set only when the object found by this name carries a Camera.
        Camera uiCamera = GameObject.Find("UICamera").GetComponent<Camera>();
        if (uiCamera != null)
        {
            AssignCameraAnchor(portraitStartPoint.gameObject, uiCamera);
            AssignCameraAnchor(portraitEndPoint.gameObject, uiCamera);
            AssignCameraAnchor(textStartPoint.gameObject, uiCamera);
            AssignCameraAnchor(textMidPoint.gameObject, uiCamera);
            AssignCameraAnchor(textEndPoint.gameObject, uiCamera);
            AssignCameraAnchor(particlePoint.gameObject, uiCamera);
        }
    }

    private void AssignCameraAnchor(GameObject go, Camera uiCamera)
    {
        tk2dCameraAnchor cameraAnchor = go.GetComponent<tk2dCameraAnchor>();
        cameraAnchor.AnchorCamera = uiCamera;
        cameraAnchor.AnchorToNativeBounds = false;
    }

    #region Method - private void SetComicStyleEffectAsset(string spriteName, string skillName)
    /// <summary>
    /// Set Sprite of ComicStyleEffect.
    /// </summary>
    private void SetComicStyleEffectAsset(string spriteName, string skillName)
    {
        // SetSprite and the text assignment run only when the value differs, so replaying the same
        // skill leaves both untouched.
        if (spritePortrait.CurrentSprite.name != spriteName)
        {
            spritePortrait.SetSprite(spriteName);
        }

        if (textSkillName.text != skillName)
        {
            textSkillName.text = skillName;
        }
    }
    #endregion

    #region Method - private void SetVisible(bool isVisible)
    /// <summary>
    /// Set the ComicStyleEffect's visibility.
    /// </summary>
    /// <param name="isVisible">whether to set visible.</param>
    private void SetVisible(bool isVisible)
    {
        spritePortrait.GetComponent<Renderer>().enabled = isVisible;
        textSkillName.GetComponent<Renderer>().enabled = isVisible;

        blockCollider.SetActive(isVisible);
    }
    #endregion

    #region Method - private void HandleTweens(float enterDuration, float exitDuration)
    /// <summary>
    /// Animation tweener - portrait and skill name enter, then exit.
    /// </summary>
    private void HandleTweens(float enterDuration, float exitDuration)
    {
        tweenerCompletedCounter = 0;
        // Returns the pieces to their start positions first, so a replay tweens in from the left
        // rather than from wherever the last exit left them.
        Reset();

        // Running the main animation
        Sequence mainSequence = DOTween.Sequence();
        mainSequence.OnComplete(OnCompleted);
        // Updates independently of Time.timeScale, so the banner still plays while the game is
        // paused or slowed.
        mainSequence.SetUpdate(true);

        // Enter sequence
        mainSequence.Append(spritePortrait.transform.DOMove(portraitStartPoint.position, enterDuration, false).SetEase(Ease.OutExpo));
        // Join runs the text move alongside the portrait move rather than after it.
        mainSequence.Join(textSkillName.transform.DOMove(textMidPoint.position, enterDuration, false).SetEase(Ease.OutExpo));

        // Interval or delay before exiting effect
        mainSequence.AppendInterval(sequenceInterval);

        // Exit sequence
        mainSequence.Append(spritePortrait.transform.DOMove(portraitEndPoint.position, exitDuration, false).SetEase(Ease.InExpo));
        mainSequence.Join(textSkillName.transform.DOMove(textEndPoint.position, exitDuration, false).SetEase(Ease.InExpo));
        
        // Play animation
        mainSequence.Play();
    }
    #endregion
    #endregion

    private void OnCompleted()
    {
        // Hides the effect before raising the callback, so a Play started from the callback shows
        // it again.
        Stop();

        if (onCompletedCallback != null)
        {
            onCompletedCallback();
        }
    }
}
