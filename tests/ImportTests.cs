/*
 * Each test writes a SIIRE.csv through TestApp.Init, sometimes replacing layout entries of
 * H0391MT.xml, and clicks F1 on the main form. It then checks the form's counters and message, the
 * OK and NG files, and the SITZT and SITZM rows saved in DB.xml. A slip is keyed by the DENP
 * column. A line with GYO 999 carries the slip's discount and shipping and adds no SITZM row.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace H0391MT.Tests
{
    public class ImportTests
    {
        /// <summary>
        /// A line that passes every check. By the Header columns it is 10 pieces at cost 100 and
        /// retail 150, with cost amount 1000, TAXKUBN 0 and no discount or shipping.
        /// </summary>
        private const string Good = "20261201,1,1,100,1001,1,10,1,4901234567894,10,100,150,1000,0,0,0";

        [Fact]
        public void TwoSlips_AreWrittenWithDerivedPricesTotalsTaxAndOkFile()
        {
            // Slip 1001 of store 1 has two item lines. Slip 2001 of store 2 has one item line and
            // a 999 line with discount 20 and shipping 500.
            string[] lines =
            {
                "20261201,1,1,100,1001,1,10,1,4901234567894,3,33.5,50,100.5,0,0,0",
                "20261201,1,1,100,1001,2,10,2,4900000000016,5,200,300,1000,0,0,0",
                "20261201,2,1,200,2001,1,10,1,4900000000023,2,110,165,220,0,0,0",
                "20261201,2,1,200,2001,999,10,1,0,0,0,0,0,0,20,500",
            };
            string dir = TestApp.Init("SIIRE\n" + TestApp.Header + "\n" + string.Join("\n", lines) + "\n");
            using (var frm = TestApp.Show())
            {
                frm.btnF1.PerformClick();
                // The counters, in order, are read, OK, OK with warning, NG, slips and registered
                // lines. The 999 line is read and OK but is not registered, so 4 lines give 3.
                Assert.Equal(new[] { "4", "4", "0", "0", "2", "3" },
                    new[] { frm.lblRead_Co, frm.lblOK_Co, frm.lblOKNG_Co, frm.lblNG_CO, frm.lblSyori_Co, frm.lblTouroku_Co }.Select(l => l.Text));
                Assert.Equal("取込処理が終了しました。", frm.CntFP.lblMsg.Text);
                // 同じファイルをもう一度: 伝票は既にあり、何も登録されない
                frm.btnF1.PerformClick();
                Assert.Equal(new[] { "0", "0" }, new[] { frm.lblSyori_Co.Text, frm.lblTouroku_Co.Text });
            }
            // After both clicks the OK file holds the four lines once, unchanged. With no errors
            // no NG file is made.
            Assert.Equal(lines, File.ReadAllLines(Path.Combine(dir, "SIIRE_OK.csv")));
            Assert.False(File.Exists(Path.Combine(dir, "SIIRE_NG.csv")));

            var m = TestApp.Table(dir, "SITZM").Rows;
            Assert.Equal(3, m.Count);
            // 外税 10%: 33.5 + 3 (税 切捨て) = 36.5; 36.5 × 3 = 109.5 → 110 (四捨五入)
            Assert.Equal(new[] { 36.5m, 110m, 101m, 55m, 165m }, new[] { "decDKINS", "decDKEIS", "decDKEIN", "decUKINS", "decUKEIS" }.Select(c => TestApp.Dec(m[0], c)));
            // 外税 8% (部門 2)
            Assert.Equal(new[] { 216m, 1080m, 324m }, new[] { "decDKINS", "decDKEIS", "decUKINS" }.Select(c => TestApp.Dec(m[1], c)));

            var t = TestApp.Table(dir, "SITZT").Rows;
            Assert.Equal(2, t.Count);
            // 明細税 3: 税番号ごとに 100.5 × 10% → 10, 1000 × 8% → 80
            Assert.Equal(new[] { 8m, 1100.5m, 1190m, 90m, 0m }, new[] { "decTKOSU", "decTDKEI", "decTDKEIS", "decTAXKIN", "decNEBIKI" }.Select(c => TestApp.Dec(t[0], c)));
            // The 999 line adds no pieces. Discount and shipping come from columns 15 and 16.
            Assert.Equal(new[] { 2m, 20m, 500m }, new[] { "decTKOSU", "decNEBIKI", "decSORYO" }.Select(c => TestApp.Dec(t[1], c)));
        }

        /// <summary>
        /// Each line differs from Good in one field: store 9, month 13, the JAN check digit, KUBN
        /// 3, GYO a1, empty retail, too few columns, an extra column, or TANTO 99. The errors array
        /// below gives the tag each line gets, in the same order.
        /// </summary>
        private static readonly string[] BadLines =
        {
            "20261201,9,1,100,1001,2,10,1,4901234567894,10,100,150,1000,0,0,0",
            "20261301,1,1,100,1001,3,10,1,4901234567894,10,100,150,1000,0,0,0",
            "20261201,1,1,100,1001,4,10,1,4901234567890,10,100,150,1000,0,0,0",
            "20261201,1,3,100,1001,5,10,1,4901234567894,10,100,150,1000,0,0,0",
            "20261201,1,1,100,1001,a1,10,1,4901234567894,10,100,150,1000,0,0,0",
            "20261201,1,1,100,1001,7,10,1,4901234567894,10,100,,1000,0,0,0",
            "20261201,1,1,100,1001,8,10,1",
            "20261201,1,1,100,1001,9,10,1,4901234567894,10,100,150,1000,0,0,0,X",
            "20261201,1,1,100,1001,10,99,1,4901234567894,10,100,150,1000,0,0,0",
        };

        [Fact]
        public void ErrorLines_GoToNgFileWithTheirTextAndAreNotWritten()
        {
            string dir = TestApp.Init("SIIRE\n" + TestApp.Header + "\n" + Good + "\n" + string.Join("\n", BadLines) + "\n");
            using (var frm = TestApp.Show())
            {
                frm.btnF1.PerformClick();
                Assert.Equal("9", frm.lblNG_CO.Text);
            }
            string[] errors = { ",店舗(9)", ",処理日付(DATE)", ",商品(4901234567890)", ",区分(C)", ",行番号(a1)", ",売価()", "", ",X", ",担当者(99)" };
            // The NG file is read as Shift_JIS because its tags hold Japanese. Each bad line is
            // copied with its tag appended, and the short line gets nothing added.
            Assert.Equal(BadLines.Zip(errors, (l, e) => l + e), File.ReadAllLines(Path.Combine(dir, "SIIRE_NG.csv"), TestApp.SJIS));
            Assert.Equal(new[] { Good }, File.ReadAllLines(Path.Combine(dir, "SIIRE_OK.csv")));
            Assert.Equal(1, TestApp.Table(dir, "SITZM").Rows.Count);
        }

        [Fact]
        public void MasterErrorWithErrorsOff_IsRegisteredAsWarning()
        {
            // Only the TANTO 99 line is used. With errors off it still goes to the NG file with
            // its tag, but it is counted as OK with warning and is registered.
            string dir = TestApp.Init("SIIRE\n" + TestApp.Header + "\n" + BadLines[8] + "\n");
            using (var frm = TestApp.Show())
            {
                frm.rbnERROff.Checked = true;
                frm.btnF1.PerformClick();
                Assert.Equal("1", frm.lblOKNG_Co.Text);
            }
            Assert.Equal(new[] { BadLines[8] + ",担当者(99)" }, File.ReadAllLines(Path.Combine(dir, "SIIRE_NG.csv"), TestApp.SJIS));
            // The stub writes each field as text, so intERR is compared as a string.
            Assert.Equal("99999999", TestApp.Table(dir, "SITZM").Rows[0]["intERR"]);
        }

        [Fact]
        public void PriceRules_TaxedRetailOnlyForTaxIncludedSupplier_AndTaxFreeLine()
        {
            // 列 12 は税込売価
            string dir = TestApp.Init("SIIRE\n" + TestApp.Header + "\n"
                + "20261201,2,1,200,2001,1,10,1,4900000000023,2,110,165,220,0,0,0\n"
                + "20261201,2,1,200,2001,2,10,1,4900000000023,2,110,165,220,2,0,0\n",
                new Dictionary<string, string> { ["売価"] = "", ["売価S"] = "12,0,1" });
            using (var frm = TestApp.Show())
            {
                frm.btnF1.PerformClick();
            }
            var m = TestApp.Table(dir, "SITZM").Rows;
            // 165 − 15 (10% 割戻し) = 150
            Assert.Equal(new[] { 150m, 300m, 121m }, new[] { "decUKIN", "decUKEI", "decDKINS" }.Select(c => TestApp.Dec(m[0], c)));
            // 非課税は税を加えず戻さない
            Assert.Equal(new[] { 165m, 110m }, new[] { "decUKIN", "decDKINS" }.Select(c => TestApp.Dec(m[1], c)));
            // The tax-free line's cost amount of 220 goes to decHZEI_TAISYO_D.
            Assert.Equal(220m, TestApp.Dec(TestApp.Table(dir, "SITZT").Rows[0], "decHZEI_TAISYO_D"));
        }

        [Fact]
        public void AmountsOnlyLayout_QuantityZeroTotalLineIsImported()
        {
            // 列 11 は読まず、列 12 は売価合計: 単価は金額 ÷ 数量
            string dir = TestApp.Init("SIIRE\n" + TestApp.Header + "\n"
                + "20261201,2,1,200,2001,1,10,1,4900000000023,2,0,330,220,0,0,0\n"
                + "20261201,2,1,200,2001,999,10,1,0,0,0,0,0,0,20,500\n",
                new Dictionary<string, string> { ["原価"] = "", ["売価"] = "", ["原価合計"] = "13,0,1", ["売価合計"] = "12,0,1" });
            using (var frm = TestApp.Show())
            {
                frm.btnF1.PerformClick();
                Assert.Equal("0", frm.lblNG_CO.Text);
            }
            Assert.Equal(new[] { 110m, 165m }, new[] { "decDKIN", "decUKIN" }.Select(c => TestApp.Dec(TestApp.Table(dir, "SITZM").Rows[0], c)));
            Assert.Equal(new[] { 20m, 500m }, new[] { "decNEBIKI", "decSORYO" }.Select(c => TestApp.Dec(TestApp.Table(dir, "SITZT").Rows[0], c)));
        }

        [Fact]
        public void MasterPricesLayout_LineWithoutJanTakesNoPricesOfTheLineBefore()
        {
            // 単価・金額を読まず、商品マスターの単価を使う
            string dir = TestApp.Init("SIIRE\n" + TestApp.Header + "\n" + Good + "\n"
                + "20261201,1,1,100,1001,2,10,1,0,3,0,0,0,0,0,0\n",
                new Dictionary<string, string> { ["原価"] = "", ["売価"] = "", ["原価合計"] = "" });
            using (var frm = TestApp.Show())
            {
                frm.btnF1.PerformClick();
            }
            var m = TestApp.Table(dir, "SITZM").Rows;
            Assert.Equal(new[] { 1000m, 1500m }, new[] { "decDKEI", "decUKEI" }.Select(c => TestApp.Dec(m[0], c)));
            // No JAN means no price, so the amounts stay 0 rather than 3 pieces at Good's prices.
            Assert.Equal(new[] { 0m, 0m, 0m }, new[] { "decDKIN", "decDKEI", "decUKEI" }.Select(c => TestApp.Dec(m[1], c)));
        }

        [Fact]
        public void WrongKindLine_StopsWithMessage2AndWritesNothing()
        {
            // A kind line of OTHER instead of SIIRE stops the import before any output.
            string dir = TestApp.Init("OTHER\n" + TestApp.Header + "\n" + Good + "\n");
            using (var frm = TestApp.Show())
            {
                frm.btnF1.PerformClick();
                Assert.Equal("ファイル種別が違います。", frm.CntFP.lblMsg.Text);
            }
            Assert.False(File.Exists(Path.Combine(dir, "SIIRE_OK.csv")));
            Assert.Equal(0, TestApp.Table(dir, "SITZT").Rows.Count);
        }
    }
}
