/*
 * Drives a new Scene through Tap and checks the resulting model slots, type list, panels and
 * audio. Parallel runs are off because scenes share static state in UICamera and GameController
 * and the PlayerPrefs file in the working directory.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>
    /// xUnit makes a new GameTests, so a new Scene, per test, but statics and the PlayerPrefs file
    /// carry over.
    /// </summary>
    private Scene scene = new Scene();

    [Fact]
    public void TappingAnItemDressesTheModel()
    {
        scene.Tap("Items/Body_1_0");
        Assert.Equal("Body_1_0", scene.Model()["spriteBody"]);
        // Jacket is no generated type; its tap is expected to change nothing.
        Scene.Button("Jacket_1_0", scene.Find("Items"), scene.itemController.itemController);
        scene.Tap("Items/Jacket_1_0");
        Assert.Equal(new Dictionary<string, string> { ["spriteBody"] = "Body_1_0" }, scene.Model());
    }

    [Fact]
    public void TappingAVariantInTheTypeListPutsItOn()
    {
        scene.Tap("Items/Body_2_0");
        // Resolves only if the Body_2_0 tap has shown PanelType, since Find skips hidden objects.
        scene.Tap("Types/Body_2_1");
        scene.Tap("Items/HairL_2_0_F");
        // Type entries carry icon names, front only, yet choosing HairL_2_1_F is expected to fill
        // the back slot with HairL_2_1_B too.
        Assert.Equal(new List<string> { "HairL_2_0_F", "HairL_2_1_F" }, scene.TypeList());
        scene.Tap("Types/HairL_2_1_F");
        Assert.Equal("Body_2_1", scene.Model()["spriteBody"]);
        Assert.Equal("HairL_2_1_B", scene.Model()["spriteHairLB"]);
    }

    [Fact]
    public void SettingOpensAndClosesTheSettingsPanel()
    {
        scene.Tap("Setting");
        Assert.True(scene.settingController.panelSetting.activeSelf);
        scene.Tap("Setting");
        Assert.False(scene.settingController.panelSetting.activeSelf);
    }

    [Fact]
    public void MusicStartsOnMutesAndUnmutesAndIsBackAfterARestart()
    {
        // Removed so the first scene starts from defaults, volume 1 and the Sound sprite.
        File.Delete("PlayerPrefs.txt");
        Scene firstRun = new Scene();
        Assert.Equal(1, firstRun.settingController.audio.volume);
        Assert.Equal("Sound", firstRun.settingController.music.spriteName);
        firstRun.Tap("Setting");
        // Music lies under PanelSetting, which Find reaches only once Setting has opened it.
        firstRun.Tap("Music");
        Assert.Equal(0, firstRun.settingController.audio.volume);
        Assert.Equal("Mute", firstRun.settingController.music.spriteName);
        // A second Scene stands for a restart and is expected to read the muted state back from
        // the file.
        Scene restarted = new Scene();
        Assert.Equal(0, restarted.settingController.audio.volume);
        restarted.Tap("Setting");
        restarted.Tap("Music");
        Assert.Equal(1, restarted.settingController.audio.volume);
        Assert.Equal("Sound", restarted.settingController.music.spriteName);
    }

    [Fact]
    public void AboutOpensAndATapAnywhereClosesIt()
    {
        scene.Tap("Setting");
        scene.Tap("About");
        Assert.True(scene.settingController.panelAbout.activeSelf);
        // No object has this name, so nothing is hit; the about panel is still expected to close.
        scene.Tap("empty screen");
        Assert.False(scene.settingController.panelAbout.activeSelf);
    }

    [Fact]
    public void CloseHidesTheNotice()
    {
        scene.Tap("Close");
        Assert.False(scene.notification.activeSelf);
    }

    [Fact]
    public void AWornItemTappedAgainComesOffAndSizesReplaceEachOther()
    {
        scene.Tap("Items/TopS_1_0");
        scene.Tap("Items/TopM_1_0");
        Assert.Equal(new Dictionary<string, string> { ["spriteTopM"] = "TopM_1_0" }, scene.Model());
        // A second tap on the worn item is expected to take it off.
        scene.Tap("Items/TopM_1_0");
        Assert.Empty(scene.Model());
    }

    [Fact]
    public void AClosetHidesTopAndDressAndATopHidesTheCloset()
    {
        scene.Tap("Items/TopS_1_0");
        scene.Tap("Items/DressM_1_0");
        scene.Tap("Items/ClosetL_1_0");
        Assert.Equal(new Dictionary<string, string> { ["spriteClosetL"] = "ClosetL_1_0" }, scene.Model());
        // A top after the closet is expected to hide the closet again.
        scene.Tap("Items/TopS_1_0");
        Assert.Equal(new Dictionary<string, string> { ["spriteTopS"] = "TopS_1_0" }, scene.Model());
    }

    [Fact]
    public void LayeredItemsSetFrontAndBackAndAHatLWithoutBackHidesIt()
    {
        scene.Tap("Items/HairL_2_0_F");
        scene.Tap("Items/Bag_1_0_F");
        scene.Tap("Items/HatL_2_0_F");
        Assert.Equal(new Dictionary<string, string>
        {
            ["spriteHatLF"] = "HatL_2_0_F", ["spriteHatLB"] = "HatL_2_0_B",
            ["spriteHairLF"] = "HairL_2_0_F", ["spriteHairLB"] = "HairL_2_0_B",
            ["spriteBagF"] = "Bag_1_0_F", ["spriteBagB"] = "Bag_1_0_B"
        }, scene.Model());
        // HatL_1_0 has no _F form and no back sprite, so the back slot is expected to go hidden.
        scene.Tap("Items/HatL_1_0");
        Assert.Equal("HatL_1_0", scene.Model()["spriteHatLF"]);
        Assert.False(scene.Model().ContainsKey("spriteHatLB"));
    }

    [Fact]
    public void AnItemWithOneVariantLeavesTheTypeListAsItWas()
    {
        scene.Tap("Items/Eyes_2_0");
        // Nose_1_0 is the only variant of its item, so the Eyes list is expected to stay.
        scene.Tap("Items/Nose_1_0");
        Assert.Equal(new List<string> { "Eyes_2_0", "Eyes_2_1" }, scene.TypeList());
    }

    [Fact]
    public void ATapWhileDraggingChangesNothing()
    {
        scene.Tap("Items/Mouth_2_0");
        // Static flag, reset below so later tests in this process tap normally.
        UICamera.isDragging = true;
        scene.Tap("Items/Wing_1_0");
        scene.Tap("Types/Mouth_2_1");
        UICamera.isDragging = false;
        Assert.Equal(new Dictionary<string, string> { ["spriteMouth"] = "Mouth_2_0" }, scene.Model());
    }
}
