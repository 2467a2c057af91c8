/*
 * Base for trigger areas that carry a 2D rigidbody. Awake records the current parent and then
 * calls GetProperties, the hook where subclasses fetch their colliders and sprites. State moves
 * the flag: Follow puts it back under the parent from Awake at local origin, and Lock reparents it
 * to the level's game world. Size and Show forward to virtual hooks, and trigger enter and exit
 * raise onCollideEvent with the other collider's Flag.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody2D))]
public class Flag : MonoBehaviourEx
{
    #region Delegates
    public delegate void OnCollideEvent(Flag actorBody, bool isEnter);
    #endregion
    
    #region Enumerations
    public enum FlagState
    {
        Follow,
        Lock
    }
    #endregion
    
    #region Events
    public event OnCollideEvent onCollideEvent;
    #endregion
    
    #region Variables
    /// <summary>
    /// Captured in Awake, so Follow returns to whatever parent the flag had then.
    /// </summary>
    private Transform initialParent;
    
    private FlagState state;
    /// <summary>
    /// Starts at 1; setting Size calls UpdateSize even when the value is unchanged.
    /// </summary>
    private float size = 1;
    #endregion
    
    #region Properties
    public FlagState State
    {
        get { return state; }
        // The setter runs UpdateState on every assignment, including the same value.
        set { state = value; UpdateState(); }
    }
    
    public float Size
    {
        get { return size; }
        set { size = value; UpdateSize(); }
    }
    
    public bool Show
    {
        get { return IsShowing(); }
        set { SetShowing(value); }
    }
    #endregion
    
    #region Unity Callback Methods
    void Awake()
    {
        initialParent = transform.parent;
        GetProperties();
    }
    
    void OnTriggerEnter2D(Collider2D other)
    {
        if(onCollideEvent != null)
        {
            // GetComponent gives null when the other object has no Flag, so listeners may receive
            // null.
            onCollideEvent(other.GetComponent<Flag>(), true);
        }
    }
    
    void OnTriggerExit2D(Collider2D other)
    {
        if(onCollideEvent != null)
        {
            onCollideEvent(other.GetComponent<Flag>(), false);
        }
    }
    #endregion
    
    #region Virtual Methods
    virtual protected void GetProperties() 
    {
    }
    
    virtual protected void UpdateSize() 
    {
    }
    
    virtual protected bool IsShowing()
    {
        return false;
    }
    
    virtual protected void SetShowing(bool isShow)
    {
    }
    
    virtual public void  SetSpriteActive(bool isActive)
    {
    }
    #endregion
    
    #region Handlers
    private void UpdateState()
    {
        switch(State)
        {
            case FlagState.Follow:
            {
                transform.parent = initialParent;
                transform.localPosition = Vector3.zero;
                break;
            }
            case FlagState.Lock:
            {
                // Setting transform.parent keeps the world position, so a locked flag stays where
                // it was. If there is no game world, it keeps its current parent.
                Transform gameWorld = LevelController.GetGameWorld();
                
                if(gameWorld != null)
                {
                    transform.parent = gameWorld;
                }
                
                break;
            }
        }
    }
    #endregion
}
