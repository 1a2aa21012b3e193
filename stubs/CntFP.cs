// Stand-in for the maker's CntFP control, which can't be had: a message line and a progress bar.
using System.Windows.Forms;

namespace CntFP
{
    public class CntFP : UserControl
    {
        public string mcntFPstrMsg = "";
        public int[] mcntFPintPbar = new int[2];
        internal Label lblMsg = new Label { Dock = DockStyle.Top, Height = 20 };
        internal ProgressBar pbar = new ProgressBar { Dock = DockStyle.Bottom, Height = 16 };

        public CntFP()
        {
            Height = 40;
            Controls.Add(lblMsg);
            Controls.Add(pbar);
        }

        // 5: show the message; 6: set the progress bar (mcntFPintPbar[0] total, [1] done)
        public void cntsubFP_Disp(int intMode)
        {
            if (intMode == 5)
            {
                lblMsg.Text = mcntFPstrMsg;
            }
            else if (intMode == 6)
            {
                pbar.Maximum = System.Math.Max(mcntFPintPbar[0], 1);
                pbar.Value = System.Math.Min(mcntFPintPbar[1], pbar.Maximum);
            }
            Refresh();
        }
    }
}
