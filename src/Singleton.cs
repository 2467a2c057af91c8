/// <summary>
/// You can use this class to create a singleton object with class construction
/// </summary>
public class Singleton<T> where T : class, new()
{
    /// <summary>
    /// The static field initializer runs once for the type, so Instance always returns the same T.
    /// </summary>
    sealed class SingletonCreator
    {
        static readonly T instance = new T();
        public static T Instance
        {
            get
            {
                return instance;
            }
        }
    }

    protected static T instance;

    public static T Instance
    {
        get
        {
			return SingletonCreator.Instance;
        }
    }
}
