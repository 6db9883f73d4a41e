/*
 * Checks that the sound and push-notification switches change their labels and the model. It also
 * checks that they are written to the prefs file and read back by a new game started on a copy of
 * that file. A second test opens the two explanation screens, checks their text and closes them.
 */
using System;
using System.IO;
using Xunit;

public class SettingsTests
{
    private const string Settings = "UIRoot/SysSettingFrame/";

    [Fact]
    public void SoundAndPushSwitchesAreSavedAndSurviveARestart()
    {
        // A game's prefs file goes with it, so the restart gets a copy.
        string copy = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N") + ".txt");
        using (TestGame game = new TestGame())
        {
            game.Run("open SysSettingFrame");
            Assert.Equal("音效：开", game.Text(Settings + "BtnSoundListener"));
            Assert.Equal("[19f5ff]ON", game.Text(Settings + "btnCoreObj/0000/LabBtn"));
            // Each click flips one switch: the sound button and the first push-notification row.
            game.Run("click " + Settings + "BtnSoundListener");
            game.Run("click " + Settings + "btnCoreObj/0000/EventListener");
            Assert.Equal("音效：关", game.Text(Settings + "BtnSoundListener"));
            Assert.Equal("[d3d3d3]OFF", game.Text(Settings + "btnCoreObj/0000/LabBtn"));
            // The copy is taken inside the using block, while the first game's prefs file still
            // exists.
            File.Copy(game.PrefsPath, copy);
        }
        // The second game is started on the copied file, so every check below tests what was
        // saved.
        using (TestGame game = new TestGame(copy))
        {
            game.Run("open SysSettingFrame");
            Assert.Equal("音效：关", game.Text(Settings + "BtnSoundListener"));
            Assert.Equal("[d3d3d3]OFF", game.Text(Settings + "btnCoreObj/0000/LabBtn"));
            // Both switches are off in the model and not only in the labels.
            Assert.False(App.Prop.Account.SoundOpen);
            Assert.False(App.NotiCenter.IsON);
        }
    }

    [Fact]
    public void ExplanationScreensShowTheirTextAndClose()
    {
        using (TestGame game = new TestGame())
        {
            game.Run("open RuneExplainFrame");
            // The check covers only the heading and the first numbered point.
            Assert.StartsWith("符文说明：\n1. ", game.Text("UIRoot/RuneExplainFrame/ContentLabel"));
            game.Run("click UIRoot/RuneExplainFrame/BtnBackListener");
            Assert.False(game.Find("UIRoot/RuneExplainFrame").activeInHierarchy);

            game.Run("open ExpeditionExplainFrame");
            Assert.StartsWith("远征说明：\n1. ", game.Text("UIRoot/ExpeditionExplainFrame/ContentLabel"));
            game.Run("click UIRoot/ExpeditionExplainFrame/BtnBackListener");
            Assert.False(game.Find("UIRoot/ExpeditionExplainFrame").activeInHierarchy);
        }
    }
}
