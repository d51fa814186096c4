using UnityEngine;
using Xunit;

// The stand-in engine's state is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene and plays Unity's part: it builds the objects a scene
/// would hold and advances frames.
/// </summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        Host.Reset();
    }

    protected static void Run(float seconds, float frame = 0.1f)
    {
        for (int i = 0; i < System.Math.Round(seconds / frame); i++) Host.Frame(frame);
    }
}
