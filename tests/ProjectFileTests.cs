using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SSChanEdit.Tests
{
    public class ProjectFileTests
    {
        // Job 1: saved settings are applied and the voice column lists the engines' voices and presets.
        [Fact]
        public void StartAppliesSettingsAndListsVoices()
        {
            string preset = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CoeFontPreset.json");
            File.WriteAllText(preset, "[{\"Name\":\"Preset1\",\"ID\":\"font-1\"}]");
            UI.Run(() =>
            {
                var settings = Editor.Settings;
                settings["BackupMode"] = true;
                settings["ResentFile1"] = "/tmp/recent.slp";
                settings["MainFont"] = new System.Drawing.Font("IPAGothic", 14f);
                using (var editor = new Editor())
                {
                    Assert.Equal(14f, editor.Grid.Font.Size);
                    Assert.True(editor.Get<ToolStripMenuItem>("CyclicPrjSave").Checked);
                    Assert.True(editor.Get<Timer>("BackupProcess").Enabled);
                    Assert.Equal("/tmp/recent.slp", editor.Get<ToolStripMenuItem>("ResentFile1").Text);
                    var voices = ((DataGridViewComboBoxColumn)editor.Grid.Columns[6]).Items.Cast<string>().ToList();
                    Assert.Contains("Japanese/VOICEVOX", voices);
                    Assert.Contains("Japanese/SAPI5", voices);
                    Assert.Contains("ユーザ設定音声/CoeFont", voices);
                    Assert.Contains("Preset1/CoeFont", voices);
                    Assert.Equal(0, editor.Table.Rows.Count);
                    Assert.Equal("(名称未設定) - サウンドライナー", editor.Title);
                }
                settings.Reset();
            });
            File.Delete(preset);
        }
    }
}
