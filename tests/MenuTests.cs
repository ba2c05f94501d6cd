using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    [Fact]
    public void PlayLoadsTheGameAfterThreeSeconds()
    {
        Play.Run("tap Play", "wait 3.5");
        Assert.Equal("Game", Engine.sceneName);
        Assert.True(Play.Get<Button>("M4A1_btn") != null);
        Assert.Equal("$0", Play.Get<Text>("Money").text);
    }
}
