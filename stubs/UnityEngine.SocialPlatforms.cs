// Stand-in for the Unity engine's social platform types (UnityEngine.SocialPlatforms).
namespace UnityEngine.SocialPlatforms
{
    public interface IUserProfile
    {
        string id { get; }
        string userName { get; }
    }

    public interface ILocalUser : IUserProfile
    {
        bool authenticated { get; }
    }

    public interface IScore
    {
        string userID { get; }
        long value { get; }
        int rank { get; }
    }
}
