// Stand-in for the larger game's tutorial: its singleton base (tutorial.Singleton<T>.Get).
namespace tutorial
{
    public class Singleton<T> where T : new()
    {
        private static T _instance;

        public static T Get()
        {
            if (_instance == null)
            {
                _instance = new T();
            }
            return _instance;
        }
    }
}
