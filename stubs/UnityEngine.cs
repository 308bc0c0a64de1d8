// Stand-in for the Unity engine: only what the game's own classes call.
namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }
    }

    public static class Application
    {
        public static string persistentDataPath = System.AppContext.BaseDirectory;
    }
}
