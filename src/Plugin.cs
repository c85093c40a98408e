/*
 * Sets the Steam lobby size to MaxPlayers through Harmony patches applied when the plugin loads.
 * Awake stores the logger in a static field that both patches read, then applies every
 * Harmony-annotated class in this assembly. The prefix replaces SteamLobbyManager.CreateLobby with
 * a Steam request for MaxPlayers members, and the postfix on OnLobbyCreated logs the outcome and
 * the granted capacity.
 */
using System;
using System.Linq;
using BepInEx;
using BepInEx.Logging;
using HarmonyLib;
using Steamworks;
using Steamworks.Data;

namespace MorePlayersFixedNext
{
    [BepInPlugin(PluginGuid, PluginName, PluginVersion)]
    [BepInIncompatibility("ca.othermodder.moreplayersfixed")]
    public sealed class Plugin : BaseUnityPlugin
    {
        public const string PluginGuid = "local.oldmarketsimulator.moreplayersfixednext";
        public const string PluginName = "MorePlayersFixedNext";
        public const string PluginVersion = "1.0.2";
        public const int MaxPlayers = 16;

        /// <summary>
        /// Null until Awake runs, so the patches depend on Awake having run first.
        /// </summary>
        internal static ManualLogSource Log;
        private readonly Harmony harmony = new Harmony(PluginGuid);

        private void Awake()
        {
            Log = Logger;
            harmony.PatchAll(typeof(Plugin).Assembly);
            Logger.LogInfo($"{PluginName} {PluginVersion} loaded. Patched methods: {harmony.GetPatchedMethods().Count()}. Max players: {MaxPlayers}.");
        }
    }

    [HarmonyPatch(typeof(SteamLobbyManager))]
    internal static class SteamLobbyManagerPatch
    {
        [HarmonyPatch("CreateLobby")]
        [HarmonyPrefix]
        private static bool CreateLobbyPrefix()
        {
            Plugin.Log.LogInfo($"Creating Steam lobby with {Plugin.MaxPlayers} members.");
            // The returned task is discarded, so this prefix neither waits for nor checks the
            // result.
            SteamMatchmaking.CreateLobbyAsync(Plugin.MaxPlayers);
            // Returning false makes Harmony skip the patched method's own body.
            return false;
        }

        [HarmonyPatch("OnLobbyCreated")]
        [HarmonyPostfix]
        private static void OnLobbyCreatedPostfix(Result result, Lobby lobby)
        {
            if (result != Result.OK)
            {
                Plugin.Log.LogError($"Steam lobby creation failed: {result}.");
                return;
            }

            int capacity = lobby.MaxMembers;
            Plugin.Log.LogInfo($"Steam lobby created: members={lobby.MemberCount}, capacity={capacity} (requested {Plugin.MaxPlayers}).");
            // A mismatch is only logged, and the lobby is kept as created.
            if (capacity != Plugin.MaxPlayers)
            {
                Plugin.Log.LogWarning("Steam lobby capacity does not match the requested player limit.");
            }
        }
    }
}
