// Stand-in for the game: it hosts a Steam lobby of its own 4 players.
using System;
using Steamworks;
using Steamworks.Data;

public class SteamLobbyManager
{
    public SteamLobbyManager() => SteamMatchmaking.OnLobbyCreated += OnLobbyCreated;

    public void CreateLobby() => SteamMatchmaking.CreateLobbyAsync(4);

    public void OnLobbyCreated(Result result, Lobby lobby) => Console.WriteLine($"Game: lobby {result}, {lobby.MemberCount}/{lobby.MaxMembers}.");
}
