using UnityEngine;
using Xunit;

public class Tests {
    [Fact]
    public void MenuShowsAndHidesThePanelAndLoadsTheGame() {
        Loader loader = new GameObject().AddComponent<Loader>();
        GameObject panel = new GameObject();
        loader.setScale(panel);
        Assert.Equal(new Vector3(1f, 1f, 0f), panel.transform.localScale);
        loader.setScale(panel);
        Assert.Equal(new Vector3(0f, 0f, 0f), panel.transform.localScale);
        loader.loadLevel();
        Assert.Equal(1, Application.loadedLevel);
    }
}
