// Stand-in for the Steam client: it makes lobbies in memory, the host their one member.
using System;
using System.Threading.Tasks;
using Steamworks.Data;

namespace Steamworks
{
    public enum Result { OK = 1, Fail }

    public static class SteamMatchmaking
    {
        public static event Action<Result, Lobby> OnLobbyCreated;

        public static Task<Lobby> CreateLobbyAsync(int maxMembers)
        {
            var lobby = new Lobby { MaxMembers = maxMembers, MemberCount = 1 };
            OnLobbyCreated?.Invoke(Result.OK, lobby);
            return Task.FromResult(lobby);
        }
    }
}

namespace Steamworks.Data
{
    public struct Lobby { public int MaxMembers, MemberCount; }
}
