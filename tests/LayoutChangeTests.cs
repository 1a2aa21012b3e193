/*
 * These tests drive the layout dialog FrmH0391MT_変更. Its kind checkbox enables the kind-name box
 * only while checked. Registering a changed layout saves H0391MT.xml, reloads the static
 * ModH0391MT_Main.gudt項目Data, and refreshes the main form's labels. The next F1 import then reads
 * the new columns.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace H0391MT.Tests
{
    public class LayoutChangeTests
    {
        [Fact]
        public void ChkSyobetu_EnablesKindNameOnlyWhileChecked()
        {
            TestApp.Init(null);
            using (var frm = new FrmH0391MT_変更())
            {
                frm.Show();
                Assert.True(frm.ChkSyobetu.Checked && frm.txtSyubetu_Nm.Enabled);
                frm.ChkSyobetu.Checked = false;
                Assert.False(frm.txtSyubetu_Nm.Enabled);
                frm.ChkSyobetu.Checked = true;
                Assert.True(frm.txtSyubetu_Nm.Enabled);
            }
        }

        [Fact]
        public void Register_SavesLayout_ReloadsSettings_RefreshesMainWindow_AndNextImportUsesIt()
        {
            // 売価 を列 16、送料 を列 12 に入れ替え、担当者のチェックとヘダーの行をやめる
            string dir = TestApp.Init("SIIRE\n20261201,1,1,100,1001,1,99,1,4901234567894,10,100,0,1000,0,0,150\n");
            using (var frm = TestApp.Show())
            {
                // F9 opens the dialog modally, so the edits run from OnDialog's timer inside the
                // modal loop.
                TestApp.OnDialog(frm.btnF9, dialog =>
                {
                    var change = (FrmH0391MT_変更)dialog;
                    Assert.Equal("12", change.TxtC24.Text);
                    change.TxtC24.Text = "16";
                    change.TxtC60.Text = "12";
                    change.ChkM12.Checked = false;
                    change.ChkHeder.Checked = false;
                    change.btn登録.PerformClick();
                });
                Assert.Equal("ヘダーの行はありません。", frm.lblヘッド.Text);
                // Item 24 is the retail column, and the settings are reloaded without a restart.
                Assert.Equal(16, ModH0391MT_Main.gudt項目Data[24].intCol);
                frm.btnF1.PerformClick();
                // The line passes even with TANTO 99 and no header line, because those checks are
                // now off.
                Assert.Equal("1", frm.lblOK_Co.Text);
            }
            string xml = File.ReadAllText(Path.Combine(dir, "H0391MT.xml"));
            Assert.Contains("<Xml売価>16,0,1</Xml売価>", xml);
            Assert.Contains("<Xml担当者>7,0,1</Xml担当者>", xml);
            Assert.Contains("<Xmlヘダー>0</Xmlヘダー>", xml);
            Assert.Equal(150m, TestApp.Dec(TestApp.Table(dir, "SITZM").Rows[0], "decUKIN"));
        }
    }
}
