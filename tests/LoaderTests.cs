/*
 * Checks the scene-loading components by attaching each to a new object, running the engine
 * briefly and comparing the loaded level name. exit is checked to quit on its first step, not when
 * it is added.
 */
using UnityEngine;
using Xunit;

public class LoaderTests : Scene
{
	[Fact]
	public void SceneLoadersOpenTheirScenes()
	{
		Obj("loader").AddComponent<carregarJogo>();
		Engine.Run(0.04f);
		Assert.Equal("menu", Application.loadedLevelName);

		Obj("loader").AddComponent<loadLevel1>();
		Engine.Run(0.04f);
		Assert.Equal("cenario1", Application.loadedLevelName);

		for (int missao = 1; missao <= 4; missao++)
		{
			PlayerPrefs.SetInt("missao", missao);
			Obj("loader").AddComponent<carregarMissao>();
			Engine.Run(0.04f);
			Assert.Equal("cenario" + missao, Application.loadedLevelName);
		}
	}

	[Fact]
	public void UnsetMissionLoadsNothing()
	{
		// With no saved missao the level name stays empty, so no scene loads.
		Obj("loader").AddComponent<carregarMissao>();
		Engine.Run(0.04f);
		Assert.Equal("", Application.loadedLevelName);
	}

	[Fact]
	public void ExitQuitsAsItStarts()
	{
		Obj("exit").AddComponent<exit>();
		Assert.False(Application.quit);
		Engine.Step();
		Assert.True(Application.quit);
	}
}
