using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Windows.Forms;

namespace H0391MT
{
	public partial class mFrmH0391MT : Form
	{
		/// <summary>
		/// Starts an empty slip: no detail lines, zero totals, a key that is zero except for the
		/// company, and an empty tax work table.
		/// </summary>
		private void SubData_New()
		{
			ModH0391MT_Main.gintWriteLine = 0;
			ModH0391MT_Main.gudtM = new clsSITZ.ClsSITZ.Data_M[] {  };
			ModH0391MT_Main.gudtT.intGYO = 999;
			ModH0391MT_Main.gudtT.lngTANTO = 0L;
			ModH0391MT_Main.gudtT.decTKOSU = 0m;
			ModH0391MT_Main.gudtT.decTDKEI = 0m;
			ModH0391MT_Main.gudtT.decTDKEIS = 0m;
			ModH0391MT_Main.gudtT.decTDKEIN = 0m;
			ModH0391MT_Main.gudtT.decTUKEI = 0m;
			ModH0391MT_Main.gudtT.decTUKEIS = 0m;
			ModH0391MT_Main.gudtT.decTUKEIN = 0m;
			ModH0391MT_Main.gudtT.decSZEI_TAISYO_D = 0m;
			ModH0391MT_Main.gudtT.decSZEI_TAISYO_U = 0m;
			ModH0391MT_Main.gudtT.decUZEI_TAISYO_D = 0m;
			ModH0391MT_Main.gudtT.decUZEI_TAISYO_U = 0m;
			ModH0391MT_Main.gudtT.decHZEI_TAISYO_D = 0m;
			ModH0391MT_Main.gudtT.decHZEI_TAISYO_U = 0m;
			ModH0391MT_Main.gudtT.decNEBIKI = 0m;
			ModH0391MT_Main.gudtT.decSORYO = 0m;
			ModH0391MT_Main.gudtT.decTAXKIN = 0m;
			ModH0391MT_Main.gudtT.intITAK = 0;
			ModH0391MT_Main.gudtT.decSKEI = 0m;
			ModH0391MT_Main.gudtT.lngTEGATA = 0L;
			ModH0391MT_Main.gudtT.intTEDATE = 0;
			ModH0391MT_Main.gudtT.decTESURYO = 0m;
			ModH0391MT_Main.gudtT.lngZAN = 0L;
			ModH0391MT_Main.gudtT.strMEMO = "";
			ModH0391MT_Main.gudtT.intDENPR = 0;
			ModH0391MT_Main.gudtKEY.intKAISYA = ModH0391MT_Main.gintIni会社;
			ModH0391MT_Main.gudtKEY.intS_DATE = 0;
			ModH0391MT_Main.gudtKEY.intTENPO = 0;
			ModH0391MT_Main.gudtKEY.intKUBN = 0;
			ModH0391MT_Main.gudtKEY.intSIIRE = 0;
			ModH0391MT_Main.gudtKEY.intSEQ = 0;
			ModH0391MT_Main.gudtKEY.intDDATE = 0;
			ModH0391MT_Main.gudtKEY.intDENP = 0;
			ModH0391MT_Main.gudtKEY.intCYOUAI = 0;
			ModH0391MT_Main.gdtbTaxWork.Clear();
		}

		private void subSITZM_Set(int intLine)
		{
			// Grows the array by one, keeping the existing entries, so the new line goes at index
			// gintWriteLine. Index 0 is never filled, and detail lines occupy 1..n.
			ModH0391MT_Main.gudtM = (clsSITZ.ClsSITZ.Data_M[])Utils.CopyArray(ModH0391MT_Main.gudtM, new clsSITZ.ClsSITZ.Data_M[ModH0391MT_Main.gintWriteLine + 1]);

			// 正常データー（明細）
			ModH0391MT_Main.gudtM[ModH0391MT_Main.gintWriteLine].intLine = ModH0391MT_Main.gudtSITZM[intLine].mintGYO;
			ModH0391MT_Main.gudtM[ModH0391MT_Main.gintWriteLine].lngTANTO = ModH0391MT_Main.gudtSITZM[intLine].mlngTANTO;
			ModH0391MT_Main.gudtM[ModH0391MT_Main.gintWriteLine].intMAKER = ModH0391MT_Main.gudtSITZM[intLine].mintMaker;
			ModH0391MT_Main.gudtM[ModH0391MT_Main.gintWriteLine].intBUMON = ModH0391MT_Main.gudtSITZM[intLine].mintBUMON;
			ModH0391MT_Main.gudtM[ModH0391MT_Main.gintWriteLine].lngJAN = ModH0391MT_Main.gudtSITZM[intLine].mlngJAN;
			ModH0391MT_Main.gudtM[ModH0391MT_Main.gintWriteLine].intTOKUBAI = ModH0391MT_Main.gudtSITZM[intLine].mintTOKUBAI;
			ModH0391MT_Main.gudtM[ModH0391MT_Main.gintWriteLine].intHAHOU = ModH0391MT_Main.gudtSITZM[intLine].mintHAHOU;
			ModH0391MT_Main.gudtM[ModH0391MT_Main.gintWriteLine].intITAK = ModH0391MT_Main.gudtSITZM[intLine].mintITAK;
			ModH0391MT_Main.gudtM[ModH0391MT_Main.gintWriteLine].intTAXKUBN = ModH0391MT_Main.gudtSITZM[intLine].mintTAXKUBN;
			ModH0391MT_Main.gudtM[ModH0391MT_Main.gintWriteLine].decKOSU = ModH0391MT_Main.gudtSITZM[intLine].mdecKOSU;
			ModH0391MT_Main.gudtM[ModH0391MT_Main.gintWriteLine].decDKIN = ModH0391MT_Main.gudtSITZM[intLine].mdecDKIN;
			ModH0391MT_Main.gudtM[ModH0391MT_Main.gintWriteLine].decDKINS = ModH0391MT_Main.gudtSITZM[intLine].mdecDKINS;
			ModH0391MT_Main.gudtM[ModH0391MT_Main.gintWriteLine].decDKINN = ModH0391MT_Main.gudtSITZM[intLine].mdecDKINN;
			ModH0391MT_Main.gudtM[ModH0391MT_Main.gintWriteLine].decUKIN = ModH0391MT_Main.gudtSITZM[intLine].mdecUKIN;
			ModH0391MT_Main.gudtM[ModH0391MT_Main.gintWriteLine].decUKINS = ModH0391MT_Main.gudtSITZM[intLine].mdecUKINS;
			ModH0391MT_Main.gudtM[ModH0391MT_Main.gintWriteLine].decUKINN = ModH0391MT_Main.gudtSITZM[intLine].mdecUKINN;
			ModH0391MT_Main.gudtM[ModH0391MT_Main.gintWriteLine].decDKEI = ModH0391MT_Main.gudtSITZM[intLine].mdecDKEI;
			ModH0391MT_Main.gudtM[ModH0391MT_Main.gintWriteLine].decDKEIS = ModH0391MT_Main.gudtSITZM[intLine].mdecDKEIS;
			ModH0391MT_Main.gudtM[ModH0391MT_Main.gintWriteLine].decDKEIN = ModH0391MT_Main.gudtSITZM[intLine].mdecDKEIN;
			ModH0391MT_Main.gudtM[ModH0391MT_Main.gintWriteLine].decUKEI = ModH0391MT_Main.gudtSITZM[intLine].mdecUKEI;
			ModH0391MT_Main.gudtM[ModH0391MT_Main.gintWriteLine].decUKEIS = ModH0391MT_Main.gudtSITZM[intLine].mdecUKEIS;
			ModH0391MT_Main.gudtM[ModH0391MT_Main.gintWriteLine].decUKEIN = ModH0391MT_Main.gudtSITZM[intLine].mdecUKEIN;
			ModH0391MT_Main.gudtM[ModH0391MT_Main.gintWriteLine].decDKEI = ModH0391MT_Main.gudtSITZM[intLine].mdecDKEI;
			ModH0391MT_Main.gudtM[ModH0391MT_Main.gintWriteLine].decDKEIS = ModH0391MT_Main.gudtSITZM[intLine].mdecDKEIS;
			ModH0391MT_Main.gudtM[ModH0391MT_Main.gintWriteLine].intZKOSIN = ModH0391MT_Main.gudtSITZM[intLine].mintZKOUSIN;
			ModH0391MT_Main.gudtM[ModH0391MT_Main.gintWriteLine].strHINBAN = ModH0391MT_Main.gudtSITZM[intLine].mstrHINBAN;
			ModH0391MT_Main.gudtM[ModH0391MT_Main.gintWriteLine].intCOLONO = ModH0391MT_Main.gudtSITZM[intLine].mintCOLONO;
			ModH0391MT_Main.gudtM[ModH0391MT_Main.gintWriteLine].intSIZENO = ModH0391MT_Main.gudtSITZM[intLine].mintSIZENO;
			ModH0391MT_Main.gudtM[ModH0391MT_Main.gintWriteLine].intKISETU = ModH0391MT_Main.gudtSITZM[intLine].mintKISETU;
			ModH0391MT_Main.gudtM[ModH0391MT_Main.gintWriteLine].strCOLONAME = ModH0391MT_Main.gudtSITZM[intLine].mstrCOLOR;
			ModH0391MT_Main.gudtM[ModH0391MT_Main.gintWriteLine].strSIZENAME = ModH0391MT_Main.gudtSITZM[intLine].mstrSSIZE;
			// Warning lines (1) are passed on with intERR 99999999. Other lines leave intERR at
			// its default.
			if (ModH0391MT_Main.gudtSITZM[intLine].mintERR == 1)
			{
				ModH0391MT_Main.gudtM[ModH0391MT_Main.gintWriteLine].intERR = 99999999;
			}

			// These are the fields of the grouping key, so every line of a slip writes the same
			// values.
			ModH0391MT_Main.gudtKEY.intKAISYA = ModH0391MT_Main.gintIni会社;
			ModH0391MT_Main.gudtKEY.intS_DATE = ModH0391MT_Main.gudtSITZM[intLine].mintSDATE;
			ModH0391MT_Main.gudtKEY.intTENPO = ModH0391MT_Main.gudtSITZM[intLine].mintTENPO;
			ModH0391MT_Main.gudtKEY.intKUBN = ModH0391MT_Main.gudtSITZM[intLine].mintKUBN;
			ModH0391MT_Main.gudtKEY.intSIIRE = ModH0391MT_Main.gudtSITZM[intLine].mintSIIRE;
			ModH0391MT_Main.gudtKEY.intDDATE = ModH0391MT_Main.gudtSITZM[intLine].mintDDATE;
			ModH0391MT_Main.gudtKEY.intDENP = ModH0391MT_Main.gudtSITZM[intLine].mintDENP;
			ModH0391MT_Main.gudtKEY.intCYOUAI = ModH0391MT_Main.gudtSITZM[intLine].mintTYOUAI;

			// gudtT keeps the 担当者 of the last detail line.
			ModH0391MT_Main.gudtT.lngTANTO = ModH0391MT_Main.gudtSITZM[intLine].mlngTANTO;
			ModH0391MT_Main.gudtT.decTKOSU += ModH0391MT_Main.gudtSITZM[intLine].mdecKOSU;
			ModH0391MT_Main.gudtT.decTDKEI += ModH0391MT_Main.gudtSITZM[intLine].mdecDKEI;
			ModH0391MT_Main.gudtT.decTDKEIS += ModH0391MT_Main.gudtSITZM[intLine].mdecDKEIS;
			ModH0391MT_Main.gudtT.decTDKEIN += ModH0391MT_Main.gudtSITZM[intLine].mdecDKEIN;
			ModH0391MT_Main.gudtT.decTUKEI += ModH0391MT_Main.gudtSITZM[intLine].mdecUKEI;
			ModH0391MT_Main.gudtT.decTUKEIS += ModH0391MT_Main.gudtSITZM[intLine].mdecUKEIS;
			ModH0391MT_Main.gudtT.decTUKEIN += ModH0391MT_Main.gudtSITZM[intLine].mdecUKEIN;

			// 税区分 0, 1 and 2 feed the S, U and H taxable totals; any other value adds to none of
			// them. Tax is accumulated only for 税区分 0 lines with SOUGAKU 0.
			switch (ModH0391MT_Main.gudtSITZM[intLine].mintTAXKUBN)
			{
				case 0:
				{
					ModH0391MT_Main.gudtT.decSZEI_TAISYO_D += ModH0391MT_Main.gudtSITZM[intLine].mdecDKEI;
					ModH0391MT_Main.gudtT.decSZEI_TAISYO_U += ModH0391MT_Main.gudtSITZM[intLine].mdecUKEI;
					if (ModH0391MT_Main.gudtSITZM[intLine].mintSOUGAKU == 0)
					{
						// 明細税 1 sums each line's own tax. 明細税 2 adds tax-included cost minus cost;
						// for example, DKEIS 1100 and DKEI 1000 add 100. 明細税 3 collects cost per
						// tax number and computes the tax in subSITZT_Set. Other values add no tax
						// here.
						switch (ModH0391MT_Main.gintMaisaiTax)
						{
							case 1:
							{
								ModH0391MT_Main.gudtT.decTAXKIN += ModH0391MT_Main.gudtSITZM[intLine].mdecTAXKIN;
								break;
							}
							case 2:
							{
								ModH0391MT_Main.gudtT.decTAXKIN += ModH0391MT_Main.gudtSITZM[intLine].mdecDKEIS - ModH0391MT_Main.gudtSITZM[intLine].mdecDKEI;
								break;
							}
							case 3:
							{
								SubTAXKIN_Set(ModH0391MT_Main.gudtSITZM[intLine].mintBUMON, ModH0391MT_Main.gudtSITZM[intLine].mdecDKEI);
								break;
							}
						}
					}
					break;
				}
				case 1:
				{
					ModH0391MT_Main.gudtT.decUZEI_TAISYO_D += ModH0391MT_Main.gudtSITZM[intLine].mdecDKEI;
					ModH0391MT_Main.gudtT.decUZEI_TAISYO_U += ModH0391MT_Main.gudtSITZM[intLine].mdecUKEI;
					break;
				}
				case 2:
				{
					ModH0391MT_Main.gudtT.decHZEI_TAISYO_D += ModH0391MT_Main.gudtSITZM[intLine].mdecDKEI;
					ModH0391MT_Main.gudtT.decHZEI_TAISYO_U += ModH0391MT_Main.gudtSITZM[intLine].mdecUKEI;
					break;
				}
			}
			// 出力するワークの省略データセット
			ModH0391MT_Main.gudtT.decNEBIKI = 0m;
			ModH0391MT_Main.gudtT.decSORYO = 0m;
			ModH0391MT_Main.gintTouroku_Co += 1; // 登録件数カウントアップ
		}

		/// <summary>
		/// Runs for every line kept in a slip, after subSITZM_Set when the line is a detail line.
		/// </summary>
		private void subSITZT_Set(int intLine)
		{
			// 正常データー（伝票）

			//解なし行の値引・送料・代引は、上書き
			if (ModH0391MT_Main.gudtSITZM[intLine].mintGYO == 999)
			{
				// A 999 row overwrites rather than adds. With SOUGAKU 0, its tax also replaces the
				// accumulated tax.
				ModH0391MT_Main.gudtT.decNEBIKI = ModH0391MT_Main.gudtSITZM[intLine].mdecNEBIK;
				ModH0391MT_Main.gudtT.decSORYO = ModH0391MT_Main.gudtSITZM[intLine].mdecSORYO;
				if (ModH0391MT_Main.gudtSITZM[intLine].mintSOUGAKU == 0)
				{
					ModH0391MT_Main.gudtT.decTAXKIN = ModH0391MT_Main.gudtSITZM[intLine].mdecTAXKIN;
				}
			}
			else if (ModH0391MT_Main.gudtSITZM[intLine].mintSOUGAKU == 0 & ModH0391MT_Main.gintMaisaiTax == 3)
			{
				// For 明細税 3, the slip tax is recomputed from the whole work table after each
				// detail line, so the last line leaves the total for all of them.
				ModH0391MT_Main.gudtT.decTAXKIN = FncSITZT_TAX_Comp();
			}
		}

		private bool FncSITZ_Write()
		{
			//正常データ書き込み
			bool blnRet = true;
			// Slot 0 of gudtM is unused, so the highest index equals the number of detail lines.
			int intMdateIndex = ModH0391MT_Main.gudtM.Length - 1;
			string strEMsg = "";

			ModH0391MT_Main.gobjSITZ.mudtM = ModH0391MT_Main.gudtM;
			ModH0391MT_Main.gobjSITZ.mintM_udt_Max = intMdateIndex;
			ModH0391MT_Main.gobjSITZ.mudtT = ModH0391MT_Main.gudtT;
			ModH0391MT_Main.gobjSITZ.mudtKey = ModH0391MT_Main.gudtKEY;
			ModH0391MT_Main.gobjSITZ.PintInsert_Gyo_Type = ModH0391MT_Main.gintInsert_Gyo_Type;

			//項目マスターの担当者取込み使用の時は担当者を取り込む
			{
				var objSITZ = ModH0391MT_Main.gobjSITZ;
				// Index 12 is the 担当者 item. When it is imported, the slip uses the 担当者 of the
				// first detail line, mudtM[1], because slot 0 is empty.
				if (ModH0391MT_Main.gudt項目Data[12].intFlag == 0)
				{
					objSITZ.gblnUseDataTanto = false;
				}
				else
				{
					objSITZ.gblnUseDataTanto = true;
					objSITZ.mlngTANTO = objSITZ.mudtM[1].lngTANTO;
				}
			}

			// The result decides whether the caller counts the slip or takes its lines back out of
			// 登録件数.
			blnRet = ModH0391MT_Main.gobjSITZ.FncSITZ_Insert_Syori();

			strEMsg = "処理日:" + Strings.Format(ModH0391MT_Main.gudtKEY.intS_DATE, "0000/00/00") + ",";
			strEMsg = strEMsg + "店舗:" + Strings.Format(ModH0391MT_Main.gudtKEY.intTENPO, "#0") + ",";
			strEMsg = strEMsg + "区分:" + Strings.Format(ModH0391MT_Main.gudtKEY.intKUBN, "#0") + ",";
			strEMsg = strEMsg + "仕入先:" + Strings.Format(ModH0391MT_Main.gudtKEY.intSIIRE, "#0") + ",";
			strEMsg = strEMsg + "伝票番号:" + Strings.Format(ModH0391MT_Main.gudtKEY.intDENP, "#0") + ",";

			return blnRet;
		}

		/// <summary>
		/// Sums cost per tax number. For example, two lines of a tax-1 department with 1000 and 500
		/// leave one row (1, 1500). A department that is not found uses tax number 1, as in
		/// FncTAX_Comp.
		/// </summary>
		private void SubTAXKIN_Set(int intBUMON, decimal decDKEI)
		{
			int intTaxNo;
			var objKey = new object[1];
			var drWork = default(System.Data.DataRow);
			{
				var objBumon = ModH0391MT_Main.gobjBumon;
				// Cleared first so nothing from the previous department lookup carries over.
				objBumon.sub部門_Clear_All();
				objBumon.mudtBUMON[0].mintKAISYA = ModH0391MT_Main.gintIni会社;
				objBumon.mudtBUMON[0].mintCD = intBUMON;
				if (objBumon.fnc部門_get() == true)
				{
					intTaxNo = objBumon.mudtBUMON[0].mintTAXNO;
				}
				else
				{
					intTaxNo = 1;
				}
				objKey[0] = intTaxNo;
			}

			// TAXNOをキーとして消費税処理用ワークテーブルを検索
			drWork = ModH0391MT_Main.gdtbTaxWork.Rows.Find(objKey);
			if (drWork == null)
			{
				drWork = ModH0391MT_Main.gdtbTaxWork.NewRow();
				drWork["TAXNO"] = intTaxNo;
				drWork["DKEI"] = decDKEI;
				ModH0391MT_Main.gdtbTaxWork.Rows.Add(drWork);
			}
			else
			{
				drWork["DKEI"] = Conversions.ToDecimal(drWork["DKEI"]) + decDKEI;
			}
		}

		private decimal FncSITZT_TAX_Comp()
		{
			// TAX計算

			decimal decDKEI;
			decimal decTAX = 0m;

			// Tax is rounded once per tax number on the summed cost, not per line, so the slip tax
			// can differ from a sum of per-line taxes.
			foreach (System.Data.DataRow drReadData in ModH0391MT_Main.gdtbTaxWork.Rows)
			{
				int intTaxNo = Conversions.ToInteger(drReadData["TAXNO"]);
				decDKEI = Conversions.ToDecimal(drReadData["DKEI"]);
				decTAX = decTAX + FncTAX_CompT(intTaxNo, decDKEI);
			}

			return decTAX;
		}

		private decimal FncTAX_CompT(int intTaxNo, decimal decDKEI)
		{
			// FncTaxSyori does not set mintInKeta, so it is set to 0 here first. The tax is the
			// tax-included amount less the base: for example, 1650 returned for 1500 gives 150.
			// The slip's processing date is passed as the tax date.
			ModH0391MT_Main.gobj共通TAX.mintInKeta = 0;

			// 得られた税額を返却
			return FncTaxSyori(ModH0391MT_Main.gudtKEY.intS_DATE, intTaxNo, 1, mintHasu, true, decDKEI) - decDKEI;
		}

		// 画面初期化
		public void sub画面初期化()
		{
			txtRead_File.Text = ModH0391MT_Main.gstrReadFile;
			txtOK_File.Text = ModH0391MT_Main.gstrOKFile;
			txtNG_File.Text = ModH0391MT_Main.gstrNGFile;
			lblRead_Co.Text = "";
			lblOK_Co.Text = "";
			lblOKNG_Co.Text = "";
			lblNG_CO.Text = "";
			lblSyori_Co.Text = "";
			// Each screen reset returns to not importing master errors.
			rbnERROn.Checked = true;

			// The memo shows whether an NG file from an earlier run still exists.
			if (System.IO.File.Exists(ModH0391MT_Main.gstrNGFile))
			{
				lblERR_Memo.Text = "エラーデーターがあります。確認してください。";
			}
			else
			{
				lblERR_Memo.Text = "";
			}

			if (ModH0391MT_Main.gint1LineFlag == 1)
			{
				if (Operators.CompareString(ModH0391MT_Main.gstr種別, "", false) == 0)
				{
					lbl種別.Text = "ファイル種別の行があります。";
				}
				else
				{
					lbl種別.Text = "ファイル種別の行があります。種別は : " + ModH0391MT_Main.gstr種別 + " :です。 ";
				}
			}
			else
			{
				lbl種別.Text = "種別の行はありません。";
			}

			if (ModH0391MT_Main.gint2LineFlag == 1)
			{
				lblヘッド.Text = "ヘダーの行があります。";
			}
			else
			{
				lblヘッド.Text = "ヘダーの行はありません。";
			}

			lblTouroku_Co.Text = "";
			ModH0391MT_Main.gFrm店舗選択.mstr名称 = "対象店舗自由";
			ModH0391MT_Main.gFrm店舗選択.subProc_Ｇ全解除();

			Fkey[1] = true;
			Fkey[3] = false;
			Fkey[5] = false;
			Fkey[6] = false;
			Fkey[7] = false;
			Fkey[8] = false;
			Fkey[10] = true;
			Fkey[9] = true;
			Fkey[11] = true;
			Fkey[12] = false;
			Fkey[13] = true;
			Fkey[17] = true;
			Fkey[21] = true;
			subFkey_Function();

			//進捗状況
			CntFP.mcntFPstrMsg = "";
			CntFP.cntsubFP_Disp(5);
			CntFP.mcntFPintPbar[0] = 0;
			CntFP.mcntFPintPbar[1] = 0;
			CntFP.cntsubFP_Disp(6);
		}

		private int subPDFFile_Out()
		{
			// Full-width and half-width spaces are removed from the title. For example, "仕入 取込"
			// gives "仕入取込ＰＤＦ書出し" and the file name "仕入取込_H0391MT.PDF".
			ModH0391MT_Main.gobjCommDB.mstrCSV_Write_Title = Strings.Replace(Strings.Replace(ModH0391MT_Main.gHeaderTitle, "　", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary), " ", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary) + "ＰＤＦ書出し";
			ModH0391MT_Main.gobjCommDB.mstrCSV_Write_Path = ModH0391MT_Main.gstrIniPDF_PATH;
			ModH0391MT_Main.gobjCommDB.mstrCSV_Write_Name = Strings.Replace(Strings.Replace(ModH0391MT_Main.gHeaderTitle, "　", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary), " ", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary) + "_" + ModH0391MT_Main.gstrPGMID + ".PDF";
			ModH0391MT_Main.gobjCommDB.mstrCSV_Write_Filter = "PDFファイル(*.pdf)|*.PDF";
			ModH0391MT_Main.gobjCommDB.mstrCSV_Write_Filter_Chk = ".PDF";
			ModH0391MT_Main.gobjCommDB.pfcCSV_Write_Main();
			string strFileName = ModH0391MT_Main.gobjCommDB.mstrCSV_Write_File_Name;
			int intStatus = ModH0391MT_Main.gobjCommDB.mintCSV_Write_Status;
			// Statuses 0 to 3 select messages 29, 21, 22 and 20. Any other status is treated as 3.
			// The status is also returned to the caller.
			switch (intStatus)
			{
				case 0:
					if (ModH0391MT_Main.gobjCommDB.FncGET_MSG(29, 29) == true)
					{
						CntFP.mcntFPstrMsg = ModH0391MT_Main.gobjCommDB.mstrMsg_1;
					}
					CntFP.cntsubFP_Disp(5);
					break;
				case 1:
					if (ModH0391MT_Main.gobjCommDB.FncGET_MSG(21, 21) == true)
					{
						CntFP.mcntFPstrMsg = ModH0391MT_Main.gobjCommDB.mstrMsg_1;
					}
					CntFP.cntsubFP_Disp(5);
					break;
				case 2:
					if (ModH0391MT_Main.gobjCommDB.FncGET_MSG(22, 22) == true)
					{
						CntFP.mcntFPstrMsg = ModH0391MT_Main.gobjCommDB.mstrMsg_1;
					}
					CntFP.cntsubFP_Disp(5);
					break;
				default:
				case 3:
					if (ModH0391MT_Main.gobjCommDB.FncGET_MSG(20, 20) == true)
					{
						CntFP.mcntFPstrMsg = ModH0391MT_Main.gobjCommDB.mstrMsg_1;
					}
					CntFP.cntsubFP_Disp(5);
					break;
			}
			return intStatus;
		}



		/// <summary>
		/// XmlSerializer maps each field name to an element of H0391MT.xml, so renaming a field
		/// stops its stored value from loading and it stays null. The fields from Xml処理日付 to
		/// XmlT消費税 must stay in the order of gint項目No.
		/// </summary>
		public struct XmlData
		{

			public string Xml名称;
			public string Xmlタイトル;
			public string Xml種別;
			public string Xmlヘダー;
			public string Xml処理日付;
			public string Xml店舗;
			public string Xml区分;
			public string Xml仕入先;
			public string Xml伝票日付;
			public string Xml伝票番号;
			public string Xml行番号;
			public string Xml担当者;
			public string Xmlメーカー;
			public string Xml部門;
			public string Xml商品;
			public string Xml特売;
			public string Xml発注;
			public string Xml委託;
			public string Xml数量;
			public string Xml原価;
			public string Xml原価S;
			public string Xml原価N;
			public string Xml売価;
			public string Xml売価S;
			public string Xml売価N;
			public string Xml原価合計;
			public string Xml原価合計S;
			public string Xml原価合計N;
			public string Xml売価合計;
			public string Xml売価合計S;
			public string Xml売価合計N;
			public string Xml品番;
			public string Xmlカラー;
			public string Xmlサイズ;
			public string Xml季節;
			public string Xml帳合先;
			public string Xmlカラー名称;
			public string Xmlサイズ名称;
			public string Xml税区分;
			public string Xml在庫更新;
			public string XmlT値引;
			public string XmlT送料;
			public string XmlT消費税;
			public string Xml読込ファイル;
			public string Xml正常ファイル;
			public string Xmlエラーファイル;
			public string Xml帳票ヘッダーA;
			public string Xmlプリンター;
		}

	}
}
