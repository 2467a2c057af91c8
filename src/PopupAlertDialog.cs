/// <summary>
/// Fills a dialog's title and description and switches between one button (C) and a pair (A and B).
/// PopupSystem.OpenPop calls ReadyThePop before it returns the popup. That call resets the dialog
/// to the single-button layout with empty text and no action, so any text and buttons a caller sets
/// on the returned dialog come after this reset.
/// </summary>
public class PopupAlertDialog : Popup.PopupMain {

    public tk2dTextMesh m_titleText, m_descText;
    public tk2dUIItemAdv m_buttonA, m_buttonB, m_buttonC;

    public override void Init()
    {
        base.Init();
    }

    public override void ReadyThePop()
    {
        base.ReadyThePop();
        // Hiding A and B and clearing C's action keeps a reused dialog from carrying an earlier
        // button action into its next showing.
        SetSingleButton(string.Empty, null);
    }

    public virtual void SetTitle(string title)
    {
        Utils.Settk2dTextMesh(m_titleText, title);
    }

    public virtual void SetDescription(string description)
    {
        Utils.Settk2dTextMesh(m_descText, description);
    }

    public virtual void SetTitleDescription(string title, string description)
    {
        SetTitle(title);
        SetDescription(description);
    }

    public virtual void SetSingleButton(string text, System.Action onClick)
    {
        m_buttonA.gameObject.SetActive(false);
        m_buttonB.gameObject.SetActive(false);

        m_buttonC.gameObject.SetActive(true);
        Utils.Settk2dTextMesh(m_buttonC.m_text, text);
        m_buttonC.OnClickDelegate = onClick;
    }

    /// <summary>
    /// The reverse of SetSingleButton: A and B get the two texts and actions, and C is hidden.
    /// </summary>
    public virtual void SetMultipleButton(string text1, System.Action onClick1, string text2, System.Action onClick2)
    {
        m_buttonA.gameObject.SetActive(true);
        m_buttonA.OnClickDelegate = onClick1;
        Utils.Settk2dTextMesh(m_buttonA.m_text, text1);

        m_buttonB.gameObject.SetActive(true);
        m_buttonB.OnClickDelegate = onClick2;
        Utils.Settk2dTextMesh(m_buttonB.m_text, text2);

        m_buttonC.gameObject.SetActive(false);

    }
}
