using UnityEngine;
using Xunit;

// The engine stand-in is static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on a fresh engine with the example's scenes registered.
/// </summary>
public abstract class SceneTest {
	protected SceneTest()
	{
		Engine.Reset();
		Scenes.Register();
	}

	protected static void Load(int index)
	{
		Application.LoadLevel(index);
		Engine.Frame(Scenes.Step);
	}
}
