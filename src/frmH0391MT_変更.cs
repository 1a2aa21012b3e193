/*
 * This dialog edits the import layout. It builds 80 item rows in four columns of 20, each with a
 * column box TxtCnn and check boxes ChkMnn (check) and ChkTnn (import), and fills them on Load
 * from gudt項目Data. On 登録 it packs the rows back into gXmlData, saves H0391MT.xml and reruns
 * subH0391MT_Init so every global holds the new layout, then returns OK. Controls are found again
 * by name in Controls, so an item number that has no control keeps its stored values.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace H0391MT
{
    public partial class FrmH0391MT_変更 : Form
    {
        private CheckBox _ChkM62, _ChkM63, _ChkM64, _ChkM65, _ChkM66, _ChkM67, _ChkM68, _ChkM69, _ChkM70,
            _ChkM71, _ChkM72, _ChkM73, _ChkM74, _ChkM75, _ChkM76, _ChkM77, _ChkM78;
        private CheckBox _ChkT62, _ChkT63, _ChkT64, _ChkT65, _ChkT66, _ChkT67, _ChkT68, _ChkT69, _ChkT70,
            _ChkT71, _ChkT72, _ChkT73, _ChkT74, _ChkT75, _ChkT76, _ChkT77, _ChkT78;
        private CheckBox _ChkHeder, _ChkSyobetu;
        private Label _Label3;
        private NnsTextBox.NnsTextBox _txtName, _txtSyubetu_Nm;
        private NnsTextBox.NnsTextBox _TxtC01, _TxtC02, _TxtC03, _TxtC04, _TxtC05, _TxtC06, _TxtC07, _TxtC08,
            _TxtC09, _TxtC10, _TxtC11, _TxtC12, _TxtC13, _TxtC14, _TxtC15, _TxtC16, _TxtC17, _TxtC18, _TxtC19,
            _TxtC20, _TxtC21, _TxtC22, _TxtC23, _TxtC24, _TxtC25, _TxtC26, _TxtC27, _TxtC28, _TxtC29, _TxtC30,
            _TxtC31, _TxtC32, _TxtC33, _TxtC34, _TxtC35, _TxtC36, _TxtC37, _TxtC38, _TxtC39, _TxtC40, _TxtC41,
            _TxtC42, _TxtC43, _TxtC44, _TxtC45, _TxtC46, _TxtC47, _TxtC48, _TxtC49, _TxtC50, _TxtC51, _TxtC52,
            _TxtC53, _TxtC54, _TxtC55, _TxtC56, _TxtC57, _TxtC58, _TxtC59, _TxtC60, _TxtC73, _TxtC74, _TxtC75,
            _TxtC76, _TxtC77, _TxtC78, _TxtC79, _TxtC80;
        internal Button btn登録;

        public FrmH0391MT_変更()
        {
            InitializeComponent();
        }

        // 項目 01〜80 の行（番号と名称、列 TxtCnn、チェック ChkMnn、取込 ChkTnn）を名前で作成する
        private void InitializeComponent()
        {
            Text = "取込レイアウト変更";
            ClientSize = new Size(990, 640);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Label3 = new Label { Text = "名称", Location = new Point(10, 13), Width = 40 };
            txtName = new NnsTextBox.NnsTextBox { Location = new Point(55, 10), Width = 250 };
            ChkSyobetu = new CheckBox { Text = "種別の行", Location = new Point(330, 10), Width = 80 };
            txtSyubetu_Nm = new NnsTextBox.NnsTextBox { Location = new Point(415, 10), Width = 120, Enabled = false };
            ChkHeder = new CheckBox { Text = "ヘダーの行", Location = new Point(560, 10), Width = 100 };
            btn登録 = new Button { Text = "登録", Location = new Point(880, 600), Size = new Size(90, 30) };
            btn登録.Click += btn登録_Click;
            Controls.AddRange(new Control[] { Label3, txtName, ChkSyobetu, txtSyubetu_Nm, ChkHeder, btn登録 });
            for (int intCol = 0; intCol < 4; intCol++)
            {
                Controls.Add(new Label { Text = "項目　　　　　　 列　ﾁｪｯｸ 取込", Location = new Point(intCol * 245 + 10, 45), Width = 240 });
            }
            for (int intNo = 1; intNo <= 80; intNo++)
            {
                int x = (intNo - 1) / 20 * 245 + 10;
                int y = (intNo - 1) % 20 * 26 + 70;
                string strNo = intNo.ToString("00");
                Controls.Add(new Label { Text = strNo + " " + ModH0391MT_Main.gudt項目Data[intNo].strName, Location = new Point(x, y + 3), Width = 110 });
                subControl_Set("TxtC" + strNo, new NnsTextBox.NnsTextBox { Location = new Point(x + 110, y), Width = 40 });
                subControl_Set("ChkM" + strNo, new CheckBox { Location = new Point(x + 165, y), Width = 30 });
                subControl_Set("ChkT" + strNo, new CheckBox { Location = new Point(x + 200, y), Width = 30 });
            }
            Load += FrmH0391MT_変更_Load;
        }

        // 同名のプロパティがあるときだけ、そのプロパティを通して配置する
        private void subControl_Set(string strName, Control ctl)
        {
            // Numbers with no same-named non-public instance property get no control, so their row
            // shows only the number and name label.
            PropertyInfo prop = GetType().GetProperty(strName, BindingFlags.Instance | BindingFlags.NonPublic);
            if (prop != null)
            {
                ctl.Name = strName;
                prop.SetValue(this, ctl);
                Controls.Add(ctl);
            }
        }

        private void ChkSyobetu_CheckedChanged(object sender, EventArgs e)
        {
            // The type-name box can be edited only while the type-row box is ticked.
            txtSyubetu_Nm.Enabled = ChkSyobetu.Checked;
        }

        private void FrmH0391MT_変更_Load(object sender, EventArgs e)
        {
            txtName.Text = ModH0391MT_Main.gXmlData.Xml名称;
            ChkSyobetu.Checked = ModH0391MT_Main.gint1LineFlag == 1;
            txtSyubetu_Nm.Text = ModH0391MT_Main.gstr種別;
            ChkHeder.Checked = ModH0391MT_Main.gint2LineFlag == 1;
            // Only item numbers in gint項目No are filled. A column of 0 shows as an empty box, and a
            // box is ticked only for the value 1.
            foreach (int intNo in ModH0391MT_Main.gint項目No)
            {
                var udt項目 = ModH0391MT_Main.gudt項目Data[intNo];
                string strNo = intNo.ToString("00");
                if (Controls["TxtC" + strNo] is TextBox txtCol)
                {
                    txtCol.Text = udt項目.intCol == 0 ? "" : udt項目.intCol.ToString();
                }
                if (Controls["ChkM" + strNo] is CheckBox chkCheck)
                {
                    chkCheck.Checked = udt項目.intCheck == 1;
                }
                if (Controls["ChkT" + strNo] is CheckBox chkFlag)
                {
                    chkFlag.Checked = udt項目.intFlag == 1;
                }
            }
        }

        // 登録：H0391MT.xml に書き出し、設定を読み直す
        private void btn登録_Click(object sender, EventArgs e)
        {
            // Fields are set by reflection on objXml and the result is read back from it, so the
            // change reaches gXmlData whether XmlData is a value type (as a boxed copy) or a
            // class.
            mFrmH0391MT.XmlData udtXml = ModH0391MT_Main.gXmlData;
            udtXml.Xml名称 = txtName.Text;
            udtXml.Xml種別 = (ChkSyobetu.Checked ? "1," : "0,") + txtSyubetu_Nm.Text;
            udtXml.Xmlヘダー = ChkHeder.Checked ? "1" : "0";
            object objXml = udtXml;
            FieldInfo[] objFields = ModH0391MT_Main.FncXml項目Fields();
            for (int i = 0; i < objFields.Length; i++)
            {
                var udt項目 = ModH0391MT_Main.gudt項目Data[ModH0391MT_Main.gint項目No[i]];
                string strNo = ModH0391MT_Main.gint項目No[i].ToString("00");
                // Text that is not a number becomes column 0.
                int intCol = Controls["TxtC" + strNo] is TextBox txtCol ? ModH0391MT_Main.FncInt(txtCol.Text) : udt項目.intCol;
                int intCheck = Controls["ChkM" + strNo] is CheckBox chkCheck ? (chkCheck.Checked ? 1 : 0) : udt項目.intCheck;
                int intFlag = Controls["ChkT" + strNo] is CheckBox chkFlag ? (chkFlag.Checked ? 1 : 0) : udt項目.intFlag;
                // All-zero settings are stored as an empty string; anything else is stored as
                // 'column,check,flag'. Column 7 with check ticked and import off becomes '7,1,0',
                // which Init reads back as the same three values.
                objFields[i].SetValue(objXml, intCol + intCheck + intFlag == 0 ? "" : intCol + "," + intCheck + "," + intFlag);
            }
            ModH0391MT_Main.gXmlData = (mFrmH0391MT.XmlData)objXml;
            ModH0391MT_Main.subXml_Save();
            // Init reloads the file just saved and recreates every shared object, so the main
            // form's refresh after OK sees the new layout.
            ModH0391MT_Main.subH0391MT_Init(ModH0391MT_Main.gstrAppPath);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
