// Stand-in for the larger game's resource preloader: there is no art, so each request is ready at
// once and calls back (a texture request with a blank texture named after the request).
using System;
using UnityEngine;

internal static class ResManager
{
    /// <summary>
    /// Calls back only for a named animation collection: HeroBagFrame expects no completion for an
    /// empty name (it counts one load fewer then).
    /// </summary>
    public static void ReqPreLoadedAnimation(string name, Action callback)
    {
        Logger.LogMsg("ResManager.ReqPreLoadedAnimation: " + name);
        if (!string.IsNullOrEmpty(name))
        {
            callback();
        }
    }

    public static void ReqPreLoadedTexture(string name, Action<Texture> callback)
    {
        Logger.LogMsg("ResManager.ReqPreLoadedTexture: " + name);
        callback(Resources.Load<Texture>(name));
    }
}
