// Stand-in for the host: BepInEx and Unity call Awake on each plug-in, then the game hosts a lobby.
using System;
using System.Reflection;
using BepInEx;

public static class Program
{
    public static void Main(string[] args)
    {
        foreach (Type type in Assembly.LoadFrom(args[0]).GetTypes())
        {
            if (type.IsSubclassOf(typeof(BaseUnityPlugin)))
            {
                type.GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Activator.CreateInstance(type), null);
            }
        }

        new SteamLobbyManager().CreateLobby();
    }
}
