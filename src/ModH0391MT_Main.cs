/*
 * A CSV import program starts here. Main runs subH0391MT_Init before it opens the main form. Init
 * reads H0391MT.ini for the company, rounding and DB settings, and deserializes the layout in
 * H0391MT.xml into gXmlData. It unpacks that layout into gudt項目Data and creates the DB, master and
 * tax helper objects that both forms use through these static fields. The import reads the layout
 * to find each value's CSV column and fills gudtSITZM with one element per row. The layout editor
 * rewrites gXmlData, calls subXml_Save and then runs Init again, which rebuilds every global,
 * including the DB object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace H0391MT
{
    public static class ModH0391MT_Main
    {
        // 取込データ（ＣＳＶ１行）
        public struct udtSITZM
        {
            /// <summary>
            /// Row status as counted by the import: 0 normal, 1 warning, 9 error. Rows at 9 are
            /// left out of the slip writes and the OK file, and every nonzero row goes to the NG
            /// file with mstrErr appended.
            /// </summary>
            public int mintERR;
            public string mstrErr;
            /// <summary>
            /// mintSDATE, mintTENPO, mintKUBN, mintSIIRE, mintDDATE, mintDENP and mintTYOUAI
            /// together form the slip key: consecutive rows with equal values are written as one
            /// slip.
            /// </summary>
            public int mintSDATE;
            public int mintTENPO;
            public int mintKUBN;
            public int mintSIIRE;
            public int mintDDATE;
            public int mintDENP;
            public int mintGYO;
            public long mlngTANTO;
            public int mintMaker;
            public int mintBUMON;
            public long mlngJAN;
            public int mintTOKUBAI;
            public int mintHAHOU;
            public int mintITAK;
            public decimal mdecKOSU;
            public decimal mdecDKIN;
            public decimal mdecDKINS;
            public decimal mdecDKINN;
            public decimal mdecUKIN;
            public decimal mdecUKINS;
            public decimal mdecUKINN;
            public decimal mdecDKEI;
            public decimal mdecDKEIS;
            public decimal mdecDKEIN;
            public decimal mdecUKEI;
            public decimal mdecUKEIS;
            public decimal mdecUKEIN;
            public string mstrHINBAN;
            public int mintCOLONO;
            public int mintSIZENO;
            public int mintKISETU;
            public int mintTYOUAI;
            public string mstrCOLOR;
            public string mstrSSIZE;
            public int mintTAXKUBN;
            public int mintZKOUSIN;
            public decimal mdecNEBIK;
            public decimal mdecSORYO;
            public decimal mdecTAXKIN;
            public int mintSOUGAKU;
        }

        // 項目設定（列,チェック,取込）
        public struct udt項目Data
        {
            public string strName;
            /// <summary>
            /// 1-based CSV column, where 0 means not mapped; the import reads field intCol - 1, and
            /// only for items with intFlag 1 and intCol above 0. intCheck and intFlag are 1 when
            /// the matching box in the editor is ticked.
            /// </summary>
            public int intCol;
            public int intCheck;
            public int intFlag;
        }

        public const string gstrPGMID = "H0391MT";
        // XmlData の Xml処理日付 から XmlT消費税 までの項目番号
        public static readonly int[] gint項目No = { 2, 3, 4, 6, 8, 9, 10, 12, 13, 14, 15, 16, 17, 18, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31, 32, 41, 42, 43, 44, 54, 55, 56, 57, 58, 59, 60, 61 };

        public static string gstrAppPath;
        public static int gintIni会社;
        public static string gstrIniPDF_PATH;
        public static int gintMaisaiTax;
        public static int gintInsert_Gyo_Type;
        public static int gintIni原価端数;
        public static int gintIni売価端数;
        public static int gintIni税端数;

        public static mFrmH0391MT.XmlData gXmlData;
        public static string gHeaderTitle;
        /// <summary>
        /// 1 when the CSV starts with a type row, and gint2LineFlag is 1 when a header row follows;
        /// each such row is dropped before parsing.
        /// </summary>
        public static int gint1LineFlag;
        public static string gstr種別;
        public static int gint2LineFlag;
        public static string gstrReadFile;
        public static string gstrOKFile;
        public static string gstrNGFile;
        public static udt項目Data[] gudt項目Data;

        public static int gintERRType;
        public static int gintWriteLine;
        public static int gintTouroku_Co;
        /// <summary>
        /// Sized to the row count + 1 with element 0 unused, so index k matches the k-th data row.
        /// </summary>
        public static udtSITZM[] gudtSITZM;
        public static clsSITZ.ClsSITZ.Data_M[] gudtM;
        public static clsSITZ.ClsSITZ.Data_T gudtT;
        public static clsSITZ.ClsSITZ.Data_KEY gudtKEY;
        public static DataTable gdtbTaxWork;

        public static clsCommDB.mclsCommDB gobjCommDB;
        public static clsSITZ.ClsSITZ gobjSITZ;
        public static clsMaster.mclsSiire gobjSiire;
        public static clsMaster.mclsSyohn gobjSyohn;
        public static clsMaster.mcls部門 gobjBumon;
        public static cls共通.mcls4Out5in gobj4Out5In;
        public static cls共通.mcls共通TAX gobj共通TAX;
        public static cls共通.mclsJAN gobjJan;
        public static cls共通.Frm店舗選択 gFrm店舗選択;

        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            // Init has to run before the form is created, because the form's constructor copies
            // the rounding settings and its Load handler reads gHeaderTitle.
            subH0391MT_Init(AppDomain.CurrentDomain.BaseDirectory);
            Application.Run(new mFrmH0391MT());
        }

        // H0391MT.ini、DB、H0391MT.xml を読み込み、共通オブジェクトを作成する
        public static void subH0391MT_Init(string strPath)
        {
            gstrAppPath = strPath;
            var dicIni = new Dictionary<string, string>();
            // Each line is split at its first '='. A line with no '=', or one that starts with
            // '=', is skipped. Keys and values are trimmed, and a repeated key keeps its last
            // value: ' 会社 = 3 ' gives key 会社 and value 3.
            foreach (string strLine in File.ReadAllLines(Path.Combine(strPath, "H0391MT.ini")))
            {
                int intPos = strLine.IndexOf('=');
                if (intPos > 0)
                {
                    dicIni[strLine.Substring(0, intPos).Trim()] = strLine.Substring(intPos + 1).Trim();
                }
            }
            // A missing key throws KeyNotFoundException and a non-numeric value throws
            // FormatException, so start-up stops on an incomplete ini.
            gintIni会社 = int.Parse(dicIni["会社"]);
            gstrIniPDF_PATH = Path.GetFullPath(Path.Combine(strPath, dicIni["PDF_PATH"]));
            gintMaisaiTax = int.Parse(dicIni["明細税"]);
            gintInsert_Gyo_Type = int.Parse(dicIni["行タイプ"]);
            gintIni原価端数 = int.Parse(dicIni["原価端数"]);
            gintIni売価端数 = int.Parse(dicIni["売価端数"]);
            gintIni税端数 = int.Parse(dicIni["税端数"]);
            gobjCommDB = new clsCommDB.mclsCommDB(Path.Combine(strPath, dicIni["DB"]));

            using (var stream = File.OpenRead(Path.Combine(strPath, "H0391MT.xml")))
            {
                gXmlData = (mFrmH0391MT.XmlData)new XmlSerializer(typeof(mFrmH0391MT.XmlData)).Deserialize(stream);
            }
            gHeaderTitle = gXmlData.Xmlタイトル;
            // Xml種別 holds 'flag,name': '1,ABC' gives gint1LineFlag 1 and gstr種別 ABC. A null or
            // empty value gives flag 0 and an empty name.
            string[] str種別 = (gXmlData.Xml種別 ?? "").Split(',');
            gint1LineFlag = FncInt(str種別[0]);
            gstr種別 = str種別.Length > 1 ? str種別[1].Trim() : "";
            gint2LineFlag = FncInt(gXmlData.Xmlヘダー);
            gstrReadFile = Path.Combine(strPath, gXmlData.Xml読込ファイル);
            gstrOKFile = Path.Combine(strPath, gXmlData.Xml正常ファイル);
            gstrNGFile = Path.Combine(strPath, gXmlData.Xmlエラーファイル);
            gudt項目Data = new udt項目Data[90];
            FieldInfo[] objFields = FncXml項目Fields();
            for (int i = 0; i < gint項目No.Length; i++)
            {
                // Each field holds 'column,check,flag', and missing parts default to 0: '5' gives
                // column 5 with check and flag off, and '' gives all zeros. The name keeps the
                // field name after its first three characters.
                string[] strValue = ((string)objFields[i].GetValue(gXmlData) ?? "").Split(',');
                gudt項目Data[gint項目No[i]].strName = objFields[i].Name.Substring(3);
                gudt項目Data[gint項目No[i]].intCol = FncInt(strValue[0]);
                gudt項目Data[gint項目No[i]].intCheck = strValue.Length > 1 ? FncInt(strValue[1]) : 0;
                gudt項目Data[gint項目No[i]].intFlag = strValue.Length > 2 ? FncInt(strValue[2]) : 0;
            }

            gobjSITZ = new clsSITZ.ClsSITZ(gobjCommDB);
            gobjSiire = new clsMaster.mclsSiire(gobjCommDB);
            gobjSyohn = new clsMaster.mclsSyohn(gobjCommDB);
            gobjBumon = new clsMaster.mcls部門(gobjCommDB);
            gobj4Out5In = new cls共通.mcls4Out5in();
            gobj共通TAX = new cls共通.mcls共通TAX(gobjCommDB);
            gobjJan = new cls共通.mclsJAN();
            gFrm店舗選択 = new cls共通.Frm店舗選択();
            gdtbTaxWork = new DataTable("TaxWork");
            gdtbTaxWork.Columns.Add("TAXNO", typeof(int));
            gdtbTaxWork.Columns.Add("DKEI", typeof(decimal));
            gdtbTaxWork.PrimaryKey = new[] { gdtbTaxWork.Columns["TAXNO"] };
        }

        // XmlData の Xml処理日付 から XmlT消費税 までのフィールド（gint項目No と同じ順）
        public static FieldInfo[] FncXml項目Fields()
        {
            // Takes gint項目No.Length consecutive fields, starting at Xml処理日付, in the order
            // GetFields returns them, so field i pairs with item number gint項目No[i]. If that field
            // is absent, FindIndex gives -1 and GetRange throws.
            var lstFields = new List<FieldInfo>(typeof(mFrmH0391MT.XmlData).GetFields());
            return lstFields.GetRange(lstFields.FindIndex(f => f.Name == "Xml処理日付"), gint項目No.Length).ToArray();
        }

        // H0391MT.xml に書き出す
        public static void subXml_Save()
        {
            using (var stream = File.Create(Path.Combine(gstrAppPath, "H0391MT.xml")))
            {
                new XmlSerializer(typeof(mFrmH0391MT.XmlData)).Serialize(stream, gXmlData);
            }
        }

        public static int FncInt(string strValue)
        {
            // Null, empty, non-numeric or out-of-range text gives 0, because TryParse sets the out
            // value to 0 on failure.
            int.TryParse(strValue, out int intValue);
            return intValue;
        }

        public static bool FncDate_Check(int intDate)
        {
            // The digits must form a valid yyyyMMdd calendar date, so month 13 or day 32 fails,
            // and so does 0.
            return DateTime.TryParseExact(intDate.ToString(), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out _);
        }

        public static bool FncTenpo_Check(int intCd)
        {
            return gobjCommDB.FncFind("TENPO", "KAISYA", gintIni会社, "CD", intCd) != null;
        }

        public static bool FncSiire_Check(int intCd)
        {
            // The key is written into the shared gobjSiire before the lookup, so whatever that
            // object holds afterwards comes from this supplier.
            gobjSiire.mudtSIIRE[0].mintKAISYA = gintIni会社;
            gobjSiire.mudtSIIRE[0].mintCD = intCd;
            return gobjSiire.fncSiire_get();
        }

        public static bool FncTanto_Check(long lngCd)
        {
            return gobjCommDB.FncFind("TANTO", "KAISYA", gintIni会社, "CD", lngCd) != null;
        }

        public static bool FncMaker_Check(int intCd)
        {
            return gobjCommDB.FncFind("MAKER", "KAISYA", gintIni会社, "CD", intCd) != null;
        }

        public static bool FncBumon_Check(int intCd)
        {
            return gobjCommDB.FncFind("BUMON", "KAISYA", gintIni会社, "CD", intCd) != null;
        }

        // intKbn 8:カラー 6:サイズ 3:季節
        public static bool FncSName_Check(int intKbn, int intCd)
        {
            return gobjCommDB.FncFind("SNAME", "KAISYA", gintIni会社, "KBN", intKbn, "CD", intCd) != null;
        }
    }
}
