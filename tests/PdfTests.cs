/*
 * Cancelling the dialog that F10 opens leaves the PDF-cancelled message in the form's message
 * label.
 */
using System.Windows.Forms;
using Xunit;

namespace H0391MT.Tests
{
    public class PdfTests
    {
        [Fact]
        public void F10_CancelledDialog_ShowsMessage21()
        {
            TestApp.Init(null);
            using (var frm = TestApp.Show())
            {
                TestApp.OnDialog(frm.btnF10, dialog => dialog.DialogResult = DialogResult.Cancel);
                Assert.Equal("ＰＤＦファイルの書出しを取消しました。", frm.CntFP.lblMsg.Text);
            }
        }
    }
}
