/*
 * Starts the game from its first scene: after three frames the menu is showing with a splash line,
 * Play loads World, and Quit in the menu sets the quit flag.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void StartReachesTheMenuThenPlayLoadsWorldAndQuitEnds()
    {
        using var host = new Host();
        host.Run("frames 3");
        Assert.Equal("Menu", Engine.ActiveScene);
        Assert.Contains("[Splash] ", host.Screen);
        host.Run("button Play", "frames 2");
        Assert.Equal("World", Engine.ActiveScene);
        host.Run("scene Menu", "frames 2", "button Quit");
        Assert.True(Engine.QuitRequested);
    }
}
