/*
 * Checks the main form right after start-up: the file boxes point into the settings folder, and
 * the kind and header labels follow the 種別 and ヘダー entries. The error memo appears only when
 * SIIRE_NG.csv already exists.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace H0391MT.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void Start_LabelsFollowKindAndHeaderFlags_AndErrorMemoFollowsNgFile()
        {
            string dir = TestApp.Init(null);
            using (var frm = TestApp.Show())
            {
                Assert.Equal(Path.Combine(dir, "SIIRE.csv"), frm.txtRead_File.Text);
                Assert.Equal(Path.Combine(dir, "SIIRE_NG.csv"), frm.txtNG_File.Text);
                Assert.Equal("ファイル種別の行があります。種別は : SIIRE :です。 ", frm.lbl種別.Text);
                Assert.Equal("ヘダーの行があります。", frm.lblヘッド.Text);
                Assert.Equal("", frm.lblERR_Memo.Text);
                Assert.True(frm.btnF1.Enabled && frm.btnF9.Enabled && frm.btnF10.Enabled);
            }

            // A kind of "0," and a header of "0" turn both lines off.
            dir = TestApp.Init(null, new Dictionary<string, string> { ["種別"] = "0,", ["ヘダー"] = "0" });
            File.WriteAllText(Path.Combine(dir, "SIIRE_NG.csv"), "x");
            using (var frm = TestApp.Show())
            {
                Assert.Equal("種別の行はありません。", frm.lbl種別.Text);
                Assert.Equal("ヘダーの行はありません。", frm.lblヘッド.Text);
                Assert.Equal("エラーデーターがあります。確認してください。", frm.lblERR_Memo.Text);
            }
        }
    }
}
