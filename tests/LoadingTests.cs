/*
 * Checks that a Loading object's first frame loads the scene named in levelName; tests run one at
 * a time because engine state is static.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LoadingTests
{
	[Fact]
	public void LoadingPassesThePlayerOnToTheNamedScene ()
	{
		EngineLoop.Reset();
		new GameObject("Loading").AddComponent<Loading>();
		Loading.levelName = "LEVEL3";
		EngineLoop.Frame(1f / 30);
		Assert.Equal("LEVEL3", Application.loadedLevelName);
	}
}
