using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in is global state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts anew in Level1, with the scenes joined as example/ joins them.</summary>
public abstract class SceneTest
{
    protected SceneTest() => PlayerLoop.Reset("Level1");

    protected static string Scene => SceneManager.GetActiveScene().name;

    protected static bool[] Row(PlayerScript player, int level) =>
        Enumerable.Range(0, 3).Select(i => player.getCollectable()[level, i]).ToArray();
}
