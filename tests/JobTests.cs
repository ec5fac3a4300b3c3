using UnityEngine;
using Xunit;

public class JobTests
{
    [Fact]
    public void AdmobVideo()
    {
        AdmobAdvertisement admob = Scene.Load().AddComponent<AdmobAdvertisement>();
        Engine.Frame();

        admob._showAdmobVideo();

        Assert.Equal(2, Scene.Coins);
        Assert.Equal("2", Elements.instance.txtGlobalCoins.text);
    }
}
