// Plain stand-in for Unity's scene management (UnityEngine.SceneManagement). There are no scene
// files here: when a level has loaded, sceneLoaded gets its name, and the host's handler builds
// the objects that level's scene would hold.
using System;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static Action<string> sceneLoaded;
    }
}
