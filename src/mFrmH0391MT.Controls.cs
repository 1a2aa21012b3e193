/*
 * This is the main import screen; its constructor builds the controls in code and copies the
 * rounding settings. F1 reads the chosen CSV as Shift-JIS, drops the optional type and header
 * rows, and parses each row's mapped columns into ModH0391MT_Main.gudtSITZM. It then groups
 * consecutive rows with the same slip key, writes them one slip at a time, writes the OK and NG
 * files and shows the counts. F9 opens the layout editor and reinitializes the screen when the
 * editor returns OK. Tax amounts go through the shared department and 共通TAX objects, whose input
 * fields are overwritten on every call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace H0391MT
{
    public partial class mFrmH0391MT : Form
    {
        internal TextBox txtRead_File, txtOK_File, txtNG_File;
        internal Label lblRead_Co, lblOK_Co, lblOKNG_Co, lblNG_CO, lblSyori_Co, lblTouroku_Co;
        internal Label lblERR_Memo, lbl種別, lblヘッド;
        internal RadioButton rbnERROn, rbnERROff;
        internal global::CntFP.CntFP CntFP;
        internal Button btnF1, btnF9, btnF10;

        /// <summary>
        /// Indexed by function key number; subFkey_Function applies only entries 1, 9 and 10, to
        /// the three buttons.
        /// </summary>
        internal bool[] Fkey = new bool[25];
        private int mintDKEI_Hasu;   // 原価金額の端数処理
        private int mintUKEI_Hasu;   // 売価金額の端数処理
        private int mintHasu;        // 消費税の端数処理

        public mFrmH0391MT()
        {
            InitializeComponent();
            // Copied only once, so a later subH0391MT_Init from the layout editor does not change
            // these fields in an open form.
            mintDKEI_Hasu = ModH0391MT_Main.gintIni原価端数;
            mintUKEI_Hasu = ModH0391MT_Main.gintIni売価端数;
            mintHasu = ModH0391MT_Main.gintIni税端数;
        }

        private void InitializeComponent()
        {
            ClientSize = new Size(640, 420);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            txtRead_File = AddTextBox("読込ファイル", 15);
            txtOK_File = AddTextBox("正常ファイル", 45);
            txtNG_File = AddTextBox("エラーファイル", 75);
            lbl種別 = AddLabel("", 20, 110, 600);
            lblヘッド = AddLabel("", 20, 135, 600);
            rbnERROn = new RadioButton { Text = "マスタエラーは取り込まない", Location = new Point(20, 160), Width = 250 };
            rbnERROff = new RadioButton { Text = "マスタエラーは警告で取り込む", Location = new Point(300, 160), Width = 250 };
            Controls.AddRange(new Control[] { rbnERROn, rbnERROff });
            lblRead_Co = AddCount("読込件数", 20, 195);
            lblOK_Co = AddCount("正常件数", 220, 195);
            lblOKNG_Co = AddCount("警告件数", 420, 195);
            lblNG_CO = AddCount("エラー件数", 20, 225);
            lblSyori_Co = AddCount("処理伝票数", 220, 225);
            lblTouroku_Co = AddCount("登録件数", 420, 225);
            lblERR_Memo = AddLabel("", 20, 260, 600);
            lblERR_Memo.ForeColor = Color.Red;
            CntFP = new global::CntFP.CntFP { Location = new Point(20, 290), Width = 600 };
            Controls.Add(CntFP);
            btnF1 = AddButton("F1 実行", 20, btnF1_Click);
            btnF9 = AddButton("F9 変更", 420, btnF9_Click);
            btnF10 = AddButton("F10 ＰＤＦ", 520, btnF10_Click);
            Load += mFrmH0391MT_Load;
        }

        private Label AddLabel(string strText, int x, int y, int intWidth)
        {
            var lbl = new Label { Text = strText, Location = new Point(x, y), Width = intWidth };
            Controls.Add(lbl);
            return lbl;
        }

        private TextBox AddTextBox(string strCaption, int y)
        {
            AddLabel(strCaption, 20, y + 3, 100);
            var txt = new TextBox { Location = new Point(130, y), Width = 490 };
            Controls.Add(txt);
            return txt;
        }

        private Label AddCount(string strCaption, int x, int y)
        {
            AddLabel(strCaption, x, y, 80);
            return AddLabel("", x + 85, y, 100);
        }

        private Button AddButton(string strText, int x, EventHandler handler)
        {
            var btn = new Button { Text = strText, Location = new Point(x, 370), Size = new Size(90, 35) };
            btn.Click += handler;
            Controls.Add(btn);
            return btn;
        }

        private void mFrmH0391MT_Load(object sender, EventArgs e)
        {
            Text = ModH0391MT_Main.gHeaderTitle;
            sub画面初期化();
        }

        private void subFkey_Function()
        {
            btnF1.Enabled = Fkey[1];
            btnF9.Enabled = Fkey[9];
            btnF10.Enabled = Fkey[10];
        }

        private void subMsg_Disp(int intMsgNo)
        {
            // When the message number is not found, the text CntFP already holds is shown again.
            if (ModH0391MT_Main.gobjCommDB.FncGET_MSG(intMsgNo, intMsgNo))
            {
                CntFP.mcntFPstrMsg = ModH0391MT_Main.gobjCommDB.mstrMsg_1;
            }
            CntFP.cntsubFP_Disp(5);
        }

        // 共通TAXで消費税の加算（blnAdd = true）または割戻し（false）を行う
        private decimal FncTaxSyori(int intDate, int intTaxNo, int intKbn, int intHasu, bool blnAdd, decimal decKingaku)
        {
            // All six inputs of the shared tax object are set on each call, so nothing from an
            // earlier call carries into the result.
            var objTax = ModH0391MT_Main.gobj共通TAX;
            objTax.mintInDate = intDate;
            objTax.mintInTaxNo = intTaxNo;
            objTax.mintInKbn = intKbn;
            objTax.mintInHasu = intHasu;
            objTax.mblnInAdd = blnAdd;
            objTax.mdecInData = decKingaku;
            return objTax.fncTax_Comp();
        }

        // 部門の税番号で消費税を加算・割戻しする（税区分 2:非課税 はそのまま）
        private decimal FncTAX_Comp(decimal decKingaku, bool blnAdd, int intBUMON, int intTAXKUBN, int intDate)
        {
            if (intTAXKUBN == 2)
            {
                return decKingaku;
            }
            var objBumon = ModH0391MT_Main.gobjBumon;
            // Clearing first keeps an earlier lookup's TAXNO from remaining. A department missing
            // from the master falls back to tax number 1, and the call then uses kind 1 and the
            // ini tax rounding.
            objBumon.sub部門_Clear_All();
            objBumon.mudtBUMON[0].mintKAISYA = ModH0391MT_Main.gintIni会社;
            objBumon.mudtBUMON[0].mintCD = intBUMON;
            int intTaxNo = objBumon.fnc部門_get() ? objBumon.mudtBUMON[0].mintTAXNO : 1;
            return FncTaxSyori(intDate, intTaxNo, 1, mintHasu, blnAdd, decKingaku);
        }

        private void btnF9_Click(object sender, EventArgs e)
        {
            using (var frm = new FrmH0391MT_変更())
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    sub画面初期化();
                }
            }
        }

        private void btnF10_Click(object sender, EventArgs e)
        {
            subPDFFile_Out();
        }

        // 取込処理
        private void btnF1_Click(object sender, EventArgs e)
        {
            var udt項目 = ModH0391MT_Main.gudt項目Data;
            Encoding objSJIS = Encoding.GetEncoding("shift_jis");
            // Level given to master errors in this run: 9 for the 'do not import' choice, 1 for
            // 'import with warning'.
            ModH0391MT_Main.gintERRType = rbnERROn.Checked ? 9 : 1;
            ModH0391MT_Main.gintTouroku_Co = 0;
            if (!File.Exists(txtRead_File.Text))
            {
                subMsg_Disp(3);
                return;
            }
            var lstLines = new List<string>(File.ReadAllLines(txtRead_File.Text, objSJIS));
            // The type row is dropped whenever the flag is on, but it is checked only when a type
            // name is set. Its trimmed first field must equal gstr種別, or the run stops before any
            // row is parsed or any file is written.
            if (ModH0391MT_Main.gint1LineFlag == 1 && lstLines.Count > 0)
            {
                if (ModH0391MT_Main.gstr種別 != "" && Strings.Trim(lstLines[0].Split(',')[0]) != ModH0391MT_Main.gstr種別)
                {
                    subMsg_Disp(2);
                    return;
                }
                lstLines.RemoveAt(0);
            }
            if (ModH0391MT_Main.gint2LineFlag == 1 && lstLines.Count > 0)
            {
                lstLines.RemoveAt(0);
            }

            int intCount = lstLines.Count;
            // Item numbers to read, sorted by column. Because of this order, the break for a short
            // row loses no column the row still has: with items at columns 3 and 8, a 5-field row
            // reads column 3, then reports the short row with 90 and stops.
            int[] int項目 = Enumerable.Range(0, 90).Where(i => udt項目[i].intFlag == 1 && udt項目[i].intCol > 0).OrderBy(i => udt項目[i].intCol).ToArray();
            // intMaxCol also counts items whose import flag is off, so fields up to the highest
            // configured column are never reported as surplus.
            int intMaxCol = udt項目.Max(u => u.intCol);
            ModH0391MT_Main.gudtSITZM = new ModH0391MT_Main.udtSITZM[intCount + 1];
            CntFP.mcntFPintPbar[0] = intCount;
            for (int k = 1; k <= intCount; k++)
            {
                string[] strFields = lstLines[k - 1].Split(',');
                foreach (int intXml in int項目)
                {
                    if (strFields.Length < udt項目[intXml].intCol)
                    {
                        FncCSV_Data_Set(k, 90, "");
                        break;
                    }
                    string strData = strFields[udt項目[intXml].intCol - 1];
                    try
                    {
                        FncCSV_Data_Set(k, intXml, strData);
                    }
                    catch (Exception)
                    {
                        FncCSV_Data_Set(k, 91, udt項目[intXml].strName + "(" + strData + ")");
                        FncCSV_Data_Set(k, 92, "");
                    }
                }
                // Fields past the highest configured column are reported with 91 as one text: with
                // intMaxCol 20, a 22-field row reports fields 21 and 22 joined by a comma.
                if (strFields.Length > intMaxCol)
                {
                    FncCSV_Data_Set(k, 91, string.Join(",", strFields.Skip(intMaxCol)));
                    FncCSV_Data_Set(k, 92, "");
                }
                // Amounts are derived only for rows not already at level 9. A failure there is
                // reported against item 20's name, with the quantity in brackets.
                if (ModH0391MT_Main.gudtSITZM[k].mintERR != 9)
                {
                    try
                    {
                        subDKINUKIN_SYORI(k);
                    }
                    catch (Exception)
                    {
                        FncCSV_Data_Set(k, 91, udt項目[20].strName + "(" + ModH0391MT_Main.gudtSITZM[k].mdecKOSU + ")");
                        FncCSV_Data_Set(k, 92, "");
                    }
                }
                CntFP.mcntFPintPbar[1] = k;
                CntFP.cntsubFP_Disp(6);
            }

            // 伝票単位に書き込み
            int intSyori_Co = 0;
            string strKey = null;
            // 既にある伝票は書き込まれず、その明細は登録件数から外す
            void subSlip_Write()
            {
                // A slip with no counted detail lines is not written. This also covers the first
                // key change, which always happens before any row is set, because strKey starts as
                // null.
                if (ModH0391MT_Main.gintWriteLine == 0)
                {
                    return;
                }
                if (FncSITZ_Write())
                {
                    intSyori_Co += 1;
                }
                else
                {
                    ModH0391MT_Main.gintTouroku_Co -= ModH0391MT_Main.gintWriteLine;
                }
            }
            SubData_New();
            for (int k = 1; k <= intCount; k++)
            {
                var udt = ModH0391MT_Main.gudtSITZM[k];
                if (udt.mintERR == 9)
                {
                    continue;
                }
                // Rows form one slip only while they are consecutive with an equal key: keys A, A,
                // B, A give three slips. Error rows are skipped before the comparison, so they do
                // not split a slip.
                string strLineKey = string.Join(",", udt.mintSDATE, udt.mintTENPO, udt.mintKUBN, udt.mintSIIRE, udt.mintDDATE, udt.mintDENP, udt.mintTYOUAI);
                if (strLineKey != strKey)
                {
                    subSlip_Write();
                    SubData_New();
                    strKey = strLineKey;
                }
                // Line number 999 adds to the slip totals through subSITZT_Set but is not counted
                // or set as a detail line.
                if (udt.mintGYO != 999)
                {
                    ModH0391MT_Main.gintWriteLine += 1;
                    subSITZM_Set(k);
                }
                subSITZT_Set(k);
            }
            // Writes the last slip, which no later key change would write.
            subSlip_Write();

            // 正常ファイル・エラーファイル
            var udtLines = ModH0391MT_Main.gudtSITZM.Skip(1).ToArray();
            // lstLines and udtLines share indexes, because gudtSITZM[k] holds row k-1 of lstLines.
            // Warning rows (status 1) go to both files, and the OK file is written even when it is
            // empty.
            File.WriteAllLines(txtOK_File.Text, lstLines.Where((s, i) => udtLines[i].mintERR != 9), objSJIS);
            string[] strNG = lstLines.Select((s, i) => udtLines[i].mintERR != 0 ? s + udtLines[i].mstrErr : null).Where(s => s != null).ToArray();
            // When no row is flagged, any old NG file is deleted; File.Delete raises no error if
            // the file does not exist.
            if (strNG.Length > 0)
            {
                File.WriteAllLines(txtNG_File.Text, strNG, objSJIS);
            }
            else
            {
                File.Delete(txtNG_File.Text);
            }

            lblRead_Co.Text = intCount.ToString();
            lblOK_Co.Text = udtLines.Count(u => u.mintERR == 0).ToString();
            lblOKNG_Co.Text = udtLines.Count(u => u.mintERR == 1).ToString();
            lblNG_CO.Text = udtLines.Count(u => u.mintERR == 9).ToString();
            lblSyori_Co.Text = intSyori_Co.ToString();
            lblTouroku_Co.Text = ModH0391MT_Main.gintTouroku_Co.ToString();
            lblERR_Memo.Text = strNG.Length > 0 ? "エラーデーターがあります。確認してください。" : "";
            subMsg_Disp(1);
        }
    }
}
