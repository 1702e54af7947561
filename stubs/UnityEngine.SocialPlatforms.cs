// A plain stand-in for the Unity engine's social platform interfaces, which the Play Games stand-in implements.
using System;

namespace UnityEngine.SocialPlatforms;

public interface ISocialPlatform
{
    ILocalUser localUser { get; }
}

public interface ILocalUser
{
    void Authenticate(Action<bool> callback);
    bool authenticated { get; }
}
