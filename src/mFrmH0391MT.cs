/*
 * Takes one CSV field at a time, identified by its item number intXml, converts it, stores it on
 * the gudtSITZM record for line intLine, and checks it. An item is checked either when its
 * gudt項目Data entry has intCheck set to 1 or by a fixed allowed-value test. A failed check sets
 * mintERR and appends a tagged entry to mstrErr instead of stopping. Some checks read values
 * already stored on the same record: the amount checks read quantity and unit price, and the
 * product lookup reads the store code. subDKINUKIN_SYORI fills in a finished record. Guided by the
 * intFlag markers of items 21 to 32, it derives each missing unit price from another price through
 * FncTAX_Comp, then from amount divided by quantity, then from the record in
 * gobjSyohn.mudtSYOHN[0], and then computes missing amounts with Fnc4Out5in. Item 15 resets that
 * gobjSyohn record for each line, so processing that item and then subDKINUKIN_SYORI share it.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using cls共通;
using static H0391MT.ModH0391MT_Main;

namespace H0391MT
{
    public partial class mFrmH0391MT : Form
    {
        //CSV　Setting Value
        //**********************************************************
        // <整理No＝２　得意先別納品日区分> Version3.0（92行仕様）
        //  Version2.0 :(87行仕様：店舗属性＋品番属性＋品目属性＋組織属性)
        //  Version3.0 :(92行仕様：店舗属性＋品番属性＋クラスマスター（12属性＝アイテム＋先頭品番＋納品集計＋ドメイン４））
        //**********************************************************
        private bool FncCSV_Data_Set(int intLine, int intXml, string strData)
        {
            // Every path returns true; errors are reported only through mintERR and mstrErr on
            // the record.
            int intNULL = 0;
            // strXmlName becomes the label in each error tag, and intNULL (the item's intCheck)
            // turns the optional checks on when it is 1. Both keep these defaults for codes 90 to
            // 92, so those codes never read gudt項目Data.
            string strXmlName = "";
            // Only item numbers below 90 index gudt項目Data; 90, 91 and 92 are control codes handled
            // at the end of the switch.
            if (intXml < 90)
            {
                strXmlName = Strings.Trim(gudt項目Data[intXml].strName);
                intNULL = gudt項目Data[intXml].intCheck;
            }

            //**********************************************************
            //**********************************************************
            //<店舗属性＞
            //**********************************************************
            switch (intXml)
            {
                //**********************************************************
                case 2:
                    //仕入日＜使用＞□ 空白チェック
                    gudtSITZM[intLine].mintSDATE = Conversions.ToInteger(Strings.Trim(strData));

                    // Conversions.ToInteger throws for text that is not a number, an empty field
                    // included, so a bad date ends this call with an exception instead of an error
                    // tag. FncDate_Check itself only runs when item 2 is marked for checking.
                    if (intNULL == 1)
                    {
                        if (!(FncDate_Check(gudtSITZM[intLine].mintSDATE)))
                        {
                            // A failed date sets mintERR to 9 and appends ",<item name>(DATE)".
                            // Because every tag starts with a comma, mstrErr begins with one when
                            // it was empty, and later failures on the same line keep appending.
                            gudtSITZM[intLine].mintERR = 9;
                            gudtSITZM[intLine].mstrErr = gudtSITZM[intLine].mstrErr + "," + strXmlName + "(DATE)";
                        }
                    }
                    // 納品日が指定されていない場合
                    // 仕入日をそのまま納品日として適用する
                    if (gudt項目Data[8].intFlag == 0)
                    {
                        // Runs only when item 8 has no flag. When item 8 is flagged, this copy is
                        // skipped and case 8 writes mintDDATE itself, so the date read for item 8
                        // is kept whichever of the two cases runs first.
                        gudtSITZM[intLine].mintDDATE = gudtSITZM[intLine].mintSDATE;
                    }

                    break;
                //**********************************************************
                case 3:
                    //店舗コード＜使用＞□ 空白チェック
                    gudtSITZM[intLine].mintTENPO = Conversions.ToInteger(Strings.Trim(strData));
                    //-----------------------------------------------------
                    if (intNULL == 1)
                    {
                        // FncTenpo_Check receives the already converted number, so leading zeros
                        // or spaces in the field make no difference to the lookup.
                        if (!(FncTenpo_Check(gudtSITZM[intLine].mintTENPO)))
                        {
                            gudtSITZM[intLine].mintERR = 9;
                            // The tag carries the rejected value itself, e.g. store 123 adds
                            // ",<item name>(123)". The date and allowed-value checks use the fixed
                            // suffixes (DATE) and (C) instead.
                            gudtSITZM[intLine].mstrErr = gudtSITZM[intLine].mstrErr + "," + strXmlName + "(" + Conversions.ToString(gudtSITZM[intLine].mintTENPO) + ")";
                        }
                    }

                    break;
                //**********************************************************
                case 4:
                    //仕入先区分 （1:仕入先、2:得意先）＜使用＞□ 独自チェック
                    gudtSITZM[intLine].mintKUBN = Conversions.ToInteger(Strings.Trim(strData));
                    //-----------------------------------------------------
                    if ((gudtSITZM[intLine].mintKUBN == 1 | gudtSITZM[intLine].mintKUBN == 2))
                    {
                        //success
                    }
                    else
                    {
                        // Item 4 is range-checked whatever intNULL is: any value other than 1 or 2
                        // sets mintERR to 9 and adds a (C) tag. The | is the non-short-circuit
                        // boolean OR, which gives the same result as || for these comparisons.
                        gudtSITZM[intLine].mintERR = 9;
                        gudtSITZM[intLine].mstrErr = gudtSITZM[intLine].mstrErr + "," + strXmlName + "(C)";
                    }

                    break;
                //**********************************************************
                case 6:
                    //仕入先コード＜使用＞□ 空白チェック
                    gudtSITZM[intLine].mintSIIRE = Conversions.ToInteger(Strings.Trim(strData));
                    //-----------------------------------------------------
                    if (intNULL == 1)
                    {
                        // The same FncSiire_Check is reused for mintTYOUAI in case 54.
                        if (!(FncSiire_Check(gudtSITZM[intLine].mintSIIRE)))
                        {
                            gudtSITZM[intLine].mintERR = 9;
                            gudtSITZM[intLine].mstrErr = gudtSITZM[intLine].mstrErr + "," + strXmlName + "(" + Conversions.ToString(gudtSITZM[intLine].mintSIIRE) + ")";
                        }
                    }

                    break;
                //**********************************************************
                case 8:
                    //納品日＜使用＞□ 空白チェック
                    gudtSITZM[intLine].mintDDATE = Conversions.ToInteger(Strings.Trim(strData));
                    //-----------------------------------------------------

                    if (intNULL == 1)
                    {
                        // The delivery date gets the same check as the purchase date, and only
                        // when item 8 is marked for checking.
                        if (!FncDate_Check(gudtSITZM[intLine].mintDDATE))
                        {
                            gudtSITZM[intLine].mintERR = 9;
                            gudtSITZM[intLine].mstrErr = gudtSITZM[intLine].mstrErr + "," + strXmlName + "(DATE)";
                        }
                    }

                    break;
                //**********************************************************
                case 9:
                    //伝票番号＜使用＞
                    gudtSITZM[intLine].mintDENP = Conversions.ToInteger(Strings.Trim(strData));
                    // mintDENP and mintGYO (items 9 and 10) are stored with no check, so any
                    // integer is accepted.
                    break;
                //**********************************************************
                case 10:
                    // 行番号＜使用＞
                    gudtSITZM[intLine].mintGYO = Conversions.ToInteger(Strings.Trim(strData));
                    break;
                //**********************************************************
                case 12:
                    //担当者コード＜使用＞□ 空白チェック
                    gudtSITZM[intLine].mlngTANTO = Conversions.ToLong(Strings.Trim(strData));
                    //-----------------------------------------------------

                    if (intNULL == 1)
                    {
                        // From item 12 on, failures set mintERR to gintERRType instead of the
                        // fixed 9 used by items 2 to 8. The error level of these fields is
                        // therefore whatever that global holds when the line is read.
                        if (!FncTanto_Check(gudtSITZM[intLine].mlngTANTO))
                        {
                            gudtSITZM[intLine].mintERR = gintERRType;
                            gudtSITZM[intLine].mstrErr = gudtSITZM[intLine].mstrErr + "," + strXmlName + "(" + Conversions.ToString(gudtSITZM[intLine].mlngTANTO) + ")";
                        }
                    }

                    break;
                //**********************************************************
                case 13:
                    //メーカーコード＜使用＞□ 空白チェック
                    gudtSITZM[intLine].mintMaker = Conversions.ToInteger(Strings.Trim(strData));
                    //-----------------------------------------------------

                    if (intNULL == 1)
                    {
                        // mintMaker and mintBUMON follow the same pattern.
                        if (!FncMaker_Check(gudtSITZM[intLine].mintMaker))
                        {
                            gudtSITZM[intLine].mintERR = gintERRType;
                            gudtSITZM[intLine].mstrErr = gudtSITZM[intLine].mstrErr + "," + strXmlName + "(" + Conversions.ToString(gudtSITZM[intLine].mintMaker) + ")";
                        }
                    }

                    break;
                //**********************************************************
                case 14:
                    //部門コード＜使用＞□ 空白チェック
                    gudtSITZM[intLine].mintBUMON = Conversions.ToInteger(Strings.Trim(strData));
                    //-----------------------------------------------------

                    if (intNULL == 1)
                    {
                        // mintBUMON is passed to every FncTAX_Comp call in subDKINUKIN_SYORI, so
                        // it takes part in the tax conversion of this line's prices as well as in
                        // this check.
                        if (!FncBumon_Check(gudtSITZM[intLine].mintBUMON))
                        {
                            gudtSITZM[intLine].mintERR = gintERRType;
                            gudtSITZM[intLine].mstrErr = gudtSITZM[intLine].mstrErr + "," + strXmlName + "(" + Conversions.ToString(gudtSITZM[intLine].mintBUMON) + ")";
                        }
                    }

                    break;
                //**********************************************************
                case 15:
                    //ＪＡＮＣＤ＜使用＞■ 独自チェック
                    gudtSITZM[intLine].mlngJAN = Conversions.ToLong(Strings.Trim(strData));
                    //-----------------------------------------------------
                    //前の行の商品単価を残さない
                    gobjSyohn.mudtSYOHN[0] = new clsMaster.mclsSyohn.SYOHN();
                    // Ｊａｎデータの場合、処理実施
                    if (gudtSITZM[intLine].mlngJAN > 0)
                    {
                        // Reached only for a positive JAN. A value of 0 or below skips both checks
                        // and leaves the freshly reset mudtSYOHN[0] in place, and
                        // subDKINUKIN_SYORI later takes its fallback prices from that record.
                        gobjJan.mlngInJAN = gudtSITZM[intLine].mlngJAN;
                        // A failed fncＪＡＮ_Chk is reported whatever intNULL is. The product lookup
                        // below reports only when intNULL is 1.
                        if (!(gobjJan.fncＪＡＮ_Chk()))
                        {
                            gudtSITZM[intLine].mintERR = gintERRType;
                            gudtSITZM[intLine].mstrErr = gudtSITZM[intLine].mstrErr + "," + strXmlName + "(" + Conversions.ToString(gudtSITZM[intLine].mlngJAN) + ")";
                        }
                        else
                        {
                            //商品チェック
                            gobjSyohn.mintKaisya = gintIni会社;
                            // The lookup uses the mintTENPO already on this record, so item 3 must
                            // be stored for this line before item 15. Otherwise the lookup sees
                            // whatever mintTENPO held before.
                            gobjSyohn.mintTenpo = gudtSITZM[intLine].mintTENPO;
                            gobjSyohn.mlngCd = gudtSITZM[intLine].mlngJAN;
                            // fncSyohn_Check is evaluated first, so it runs even when intNULL is
                            // 0; intNULL only decides whether a failure is reported.
                            if ((!(gobjSyohn.fncSyohn_Check())) && intNULL == 1)
                            {
                                gudtSITZM[intLine].mintERR = gintERRType;
                                gudtSITZM[intLine].mstrErr = gudtSITZM[intLine].mstrErr + "," + strXmlName + "(" + Conversions.ToString(gudtSITZM[intLine].mlngJAN) + ")";
                            }
                        }
                    }

                    // The company comes from gintIni会社 and is the same for every line.
                    break;
                //**********************************************************
                case 16:
                    //特売フラグ＜使用＞■ 独自チェック
                    gudtSITZM[intLine].mintTOKUBAI = Conversions.ToInteger(Strings.Trim(strData));
                    //-----------------------------------------------------
                    if ((gudtSITZM[intLine].mintTOKUBAI == 0 | gudtSITZM[intLine].mintTOKUBAI == 1))
                    {
                        //成功
                    }
                    else
                    {
                        // mintTOKUBAI must be 0 or 1 and is tested on every line, as are items 17,
                        // 18, 57 and 58.
                        gudtSITZM[intLine].mintERR = gintERRType;
                        gudtSITZM[intLine].mstrErr = gudtSITZM[intLine].mstrErr + "," + strXmlName + "(C)";
                    }

                    break;
                //**********************************************************
                case 17:
                    //ハウスブランドフラグ＜使用＞■ 独自チェック
                    gudtSITZM[intLine].mintHAHOU = Conversions.ToInteger(Strings.Trim(strData));
                    //-----------------------------------------------------
                    if ((gudtSITZM[intLine].mintHAHOU == 0 | gudtSITZM[intLine].mintHAHOU == 1 | gudtSITZM[intLine].mintHAHOU == 2))
                    {
                        //成功
                    }
                    else
                    {
                        // mintHAHOU also allows the value 2.
                        gudtSITZM[intLine].mintERR = gintERRType;
                        gudtSITZM[intLine].mstrErr = gudtSITZM[intLine].mstrErr + "," + strXmlName + "(C)";
                    }

                    break;
                //**********************************************************
                case 18:
                    // Item 18 is stored in mintITAK and must be 0 or 1. As with the other flag
                    // items, a value such as 3 adds a (C) tag and gintERRType, but stays stored on
                    // the record.
                    gudtSITZM[intLine].mintITAK = Conversions.ToInteger(Strings.Trim(strData));
                    //-----------------------------------------------------
                    if ((gudtSITZM[intLine].mintITAK == 0 | gudtSITZM[intLine].mintITAK == 1))
                    {
                        //成功
                    }
                    else
                    {
                        gudtSITZM[intLine].mintERR = gintERRType;
                        gudtSITZM[intLine].mstrErr = gudtSITZM[intLine].mstrErr + "," + strXmlName + "(C)";
                    }

                    break;
                //**********************************************************
                case 20:
                    //個数＜使用＞□ 空白チェック
                    gudtSITZM[intLine].mdecKOSU = Conversions.ToDecimal(Strings.Trim(strData));
                    // The quantity has no check of its own. Cases 27 to 32 multiply by it and
                    // subDKINUKIN_SYORI divides by it, so it must be stored before the amount
                    // items for their checks to see it.
                    break;
                //**********************************************************
                //単価（下代・上代）
                case 21:
                    // Unit prices 21 to 26 are stored unchecked. subDKINUKIN_SYORI later keeps or
                    // replaces each one depending on its intFlag.
                    gudtSITZM[intLine].mdecDKIN = Conversions.ToDecimal(Strings.Trim(strData));
                    break;
                case 22:
                    gudtSITZM[intLine].mdecDKINS = Conversions.ToDecimal(Strings.Trim(strData));
                    break;
                case 23:
                    gudtSITZM[intLine].mdecDKINN = Conversions.ToDecimal(Strings.Trim(strData));
                    break;
                case 24:
                    gudtSITZM[intLine].mdecUKIN = Conversions.ToDecimal(Strings.Trim(strData));
                    break;
                case 25:
                    gudtSITZM[intLine].mdecUKINS = Conversions.ToDecimal(Strings.Trim(strData));
                    break;
                case 26:
                    gudtSITZM[intLine].mdecUKINN = Conversions.ToDecimal(Strings.Trim(strData));
                    break;
                //**********************************************************
                //金額（個数×単価と一致するかチェック）
                case 27:
                    // Each amount is compared exactly, as a decimal with no rounding, against
                    // quantity times the matching unit price already on the record. With KOSU 3
                    // and DKIN 120, only a DKEI of 360 passes; 359 or 360.5 adds a (C) tag.
                    gudtSITZM[intLine].mdecDKEI = Conversions.ToDecimal(Strings.Trim(strData));

                    if (intNULL == 1)
                    {
                        // Uses whatever mdecKOSU and mdecDKIN hold when item 27 arrives. A price
                        // that subDKINUKIN_SYORI derives is not what this comparison sees.
                        if (gudtSITZM[intLine].mdecKOSU * gudtSITZM[intLine].mdecDKIN != gudtSITZM[intLine].mdecDKEI)
                        {
                            gudtSITZM[intLine].mintERR = gintERRType;
                            gudtSITZM[intLine].mstrErr = gudtSITZM[intLine].mstrErr + "," + strXmlName + "(C)";
                        }
                    }

                    break;
                // The pairs are: 28 against 22, 29 against 23, and 30 to 32 against 24 to 26. Each
                // is compared exactly in the same way.
                case 28:
                    gudtSITZM[intLine].mdecDKEIS = Conversions.ToDecimal(Strings.Trim(strData));

                    if (intNULL == 1)
                    {
                        if (gudtSITZM[intLine].mdecKOSU * gudtSITZM[intLine].mdecDKINS != gudtSITZM[intLine].mdecDKEIS)
                        {
                            gudtSITZM[intLine].mintERR = gintERRType;
                            gudtSITZM[intLine].mstrErr = gudtSITZM[intLine].mstrErr + "," + strXmlName + "(C)";
                        }
                    }

                    break;
                case 29:
                    gudtSITZM[intLine].mdecDKEIN = Conversions.ToDecimal(Strings.Trim(strData));

                    if (intNULL == 1)
                    {
                        if (gudtSITZM[intLine].mdecKOSU * gudtSITZM[intLine].mdecDKINN != gudtSITZM[intLine].mdecDKEIN)
                        {
                            gudtSITZM[intLine].mintERR = gintERRType;
                            gudtSITZM[intLine].mstrErr = gudtSITZM[intLine].mstrErr + "," + strXmlName + "(C)";
                        }
                    }

                    break;
                case 30:
                    gudtSITZM[intLine].mdecUKEI = Conversions.ToDecimal(Strings.Trim(strData));

                    if (intNULL == 1)
                    {
                        // Upper amounts use the same quantity, so a wrong quantity can flag every
                        // amount item on the line at once.
                        if (gudtSITZM[intLine].mdecKOSU * gudtSITZM[intLine].mdecUKIN != gudtSITZM[intLine].mdecUKEI)
                        {
                            gudtSITZM[intLine].mintERR = gintERRType;
                            gudtSITZM[intLine].mstrErr = gudtSITZM[intLine].mstrErr + "," + strXmlName + "(C)";
                        }
                    }

                    break;
                case 31:
                    gudtSITZM[intLine].mdecUKEIS = Conversions.ToDecimal(Strings.Trim(strData));

                    if (intNULL == 1)
                    {
                        if (gudtSITZM[intLine].mdecKOSU * gudtSITZM[intLine].mdecUKINS != gudtSITZM[intLine].mdecUKEIS)
                        {
                            gudtSITZM[intLine].mintERR = gintERRType;
                            gudtSITZM[intLine].mstrErr = gudtSITZM[intLine].mstrErr + "," + strXmlName + "(C)";
                        }
                    }

                    break;
                case 32:
                    gudtSITZM[intLine].mdecUKEIN = Conversions.ToDecimal(Strings.Trim(strData));

                    if (intNULL == 1)
                    {
                        if (gudtSITZM[intLine].mdecKOSU * gudtSITZM[intLine].mdecUKINN != gudtSITZM[intLine].mdecUKEIN)
                        {
                            gudtSITZM[intLine].mintERR = gintERRType;
                            gudtSITZM[intLine].mstrErr = gudtSITZM[intLine].mstrErr + "," + strXmlName + "(C)";
                        }
                    }

                    break;
                //**********************************************************
                case 41:
                    //品番＜使用＞
                    gudtSITZM[intLine].mstrHINBAN = Strings.Trim(strData);
                    // mstrHINBAN is kept as trimmed text, so leading zeros survive, unlike the
                    // numeric codes above.
                    break;
                //**********************************************************
                case 42:
                    //色区分＜使用＞□ 空白チェック
                    gudtSITZM[intLine].mintCOLONO = Conversions.ToInteger(Strings.Trim(strData));
                    //-----------------------------------------------------

                    if (intNULL == 1)
                    {
                        // FncSName_Check takes a category number as its first argument: 8 here, 6
                        // for mintSIZENO and 3 for mintKISETU.
                        if (!FncSName_Check(8, gudtSITZM[intLine].mintCOLONO))
                        {
                            gudtSITZM[intLine].mintERR = gintERRType;
                            gudtSITZM[intLine].mstrErr = gudtSITZM[intLine].mstrErr + "," + strXmlName + "(" + Conversions.ToString(gudtSITZM[intLine].mintCOLONO) + ")";
                        }
                    }

                    break;
                //**********************************************************
                case 43:
                    //サイズ区分＜使用＞□ 空白チェック
                    gudtSITZM[intLine].mintSIZENO = Conversions.ToInteger(Strings.Trim(strData));
                    //-----------------------------------------------------

                    if (intNULL == 1)
                    {
                        if (!FncSName_Check(6, gudtSITZM[intLine].mintSIZENO))
                        {
                            gudtSITZM[intLine].mintERR = gintERRType;
                            gudtSITZM[intLine].mstrErr = gudtSITZM[intLine].mstrErr + "," + strXmlName + "(" + Conversions.ToString(gudtSITZM[intLine].mintSIZENO) + ")";
                        }
                    }

                    break;
                //**********************************************************
                case 44:
                    //季節区分＜使用＞□ 空白チェック
                    gudtSITZM[intLine].mintKISETU = Conversions.ToInteger(Strings.Trim(strData));
                    //-----------------------------------------------------

                    if (intNULL == 1)
                    {
                        if (!FncSName_Check(3, gudtSITZM[intLine].mintKISETU))
                        {
                            gudtSITZM[intLine].mintERR = gintERRType;
                            gudtSITZM[intLine].mstrErr = gudtSITZM[intLine].mstrErr + "," + strXmlName + "(" + Conversions.ToString(gudtSITZM[intLine].mintKISETU) + ")";
                        }
                    }

                    break;
                //**********************************************************
                //8.調整先区分の追加　
                case 54:
                    //調整先区分

                    gudtSITZM[intLine].mintTYOUAI = Conversions.ToInteger(Strings.Trim(strData));

                    if (intNULL == 1)
                    {
                        // mintTYOUAI is checked with the same lookup as the supplier code in item
                        // 6.
                        if (!FncSiire_Check(gudtSITZM[intLine].mintTYOUAI))
                        {
                            gudtSITZM[intLine].mintERR = gintERRType;
                            gudtSITZM[intLine].mstrErr = gudtSITZM[intLine].mstrErr + "," + strXmlName + "(" + Conversions.ToString(gudtSITZM[intLine].mintTYOUAI) + ")";
                        }
                    }

                    break;
                //**********************************************************
                case 55:
                    //色表記

                    gudtSITZM[intLine].mstrCOLOR = Strings.Trim(strData);

                    // mstrCOLOR and mstrSSIZE (items 55 and 56) are trimmed text with no check.
                    break;
                //**********************************************************
                case 56:
                    //サイズ表記

                    gudtSITZM[intLine].mstrSSIZE = Strings.Trim(strData);

                    break;
                //**********************************************************
                //**********************************************************
                //<インストア用＞

                //**********************************************************
                case 57:
                    //課税区分

                    gudtSITZM[intLine].mintTAXKUBN = Conversions.ToInteger(Strings.Trim(strData));
                    // mintTAXKUBN may be 0, 1, 2 or 9. The stored value is later passed to
                    // FncTAX_Comp when prices are converted.
                    if ((gudtSITZM[intLine].mintTAXKUBN == 0 | gudtSITZM[intLine].mintTAXKUBN == 1 | gudtSITZM[intLine].mintTAXKUBN == 2 | gudtSITZM[intLine].mintTAXKUBN == 9))
                    {
                        //成功
                    }
                    else
                    {
                        gudtSITZM[intLine].mintERR = gintERRType;
                        gudtSITZM[intLine].mstrErr = gudtSITZM[intLine].mstrErr + "," + strXmlName + "(C)";
                    }

                    break;
                //**********************************************************
                case 58:
                    //顧客還元…＿□

                    gudtSITZM[intLine].mintZKOUSIN = Conversions.ToInteger(Strings.Trim(strData));
                    // mintZKOUSIN must be 0 or 1.
                    if ((gudtSITZM[intLine].mintZKOUSIN == 0 | gudtSITZM[intLine].mintZKOUSIN == 1))
                    {
                        //成功
                    }
                    else
                    {
                        gudtSITZM[intLine].mintERR = gintERRType;
                        gudtSITZM[intLine].mstrErr = gudtSITZM[intLine].mstrErr + "," + strXmlName + "(C)";
                    }

                    break;
                //**********************************************************s
                case 59:
                    // 値引
                    gudtSITZM[intLine].mdecNEBIK = Conversions.ToDecimal(Strings.Trim(strData));
                    // mdecNEBIK, mdecSORYO and mdecTAXKIN (items 59 to 61) are stored as decimals
                    // with no range or total check.
                    break;
                //**********************************************************s
                case 60:
                    // 送料
                    gudtSITZM[intLine].mdecSORYO = Conversions.ToDecimal(Strings.Trim(strData));
                    break;
                //**********************************************************s
                //2016/09/08 タックスマスタ対応 機能ＵＰ add start
                case 61:
                    // 消費税金額
                    gudtSITZM[intLine].mdecTAXKIN = Conversions.ToDecimal(Strings.Trim(strData));
                    break;
                //2016/09/08 タックスマスタ対応 機能ＵＰ add end
                //**********************************************************
                case 90:
                    //エラー判定...01〜11項目ﾌｨｰﾙﾄﾞ数を超えた場合のエラー判定を行う
                    // 11項目以上のﾌｨｰﾙﾄﾞのﾃﾞｰﾀが無いとき
                    gudtSITZM[intLine].mintERR = gintERRType;
                    // Code 90 sets the error level only; nothing is added to mstrErr.
                    break;
                //**********************************************************
                case 91:
                    //エラー内容+=「。」.「フィールドに、,がある場合、,以下をエラーにする」
                    gudtSITZM[intLine].mstrErr = gudtSITZM[intLine].mstrErr + "," + strData;
                    // Code 91 appends strData unchanged as one more comma-separated entry.
                    // strXmlName is empty for codes of 90 and above, so no item label is added.
                    break;
                //**********************************************************
                case 92:
                    //エラー区分設定
                    gudtSITZM[intLine].mintERR = 9;
                    // Code 92 sets mintERR to 9 whatever gintERRType holds.
                    break;
            }
            // Conversion failures above leave as exceptions from Conversions, not as a false
            // result.
            return true;
        }

        //下代・上代の単価・金額の計算を行う処理
        private void subDKINUKIN_SYORI(int intline)
        {
            // These are the fallback unit prices from gobjSyohn.mudtSYOHN[0]. They are used only
            // for prices that neither the input, another price nor an amount can supply.
            decimal decDKIN;
            decimal decDKINS;
            decimal decDKINN;
            decimal decUKIN;
            decimal decUKINS;
            decimal decUKINN;
            // These are working copies of the intFlag of items 21 to 32: 1 means a value is
            // available and 0 means it still has to be filled. Derivations set the copies to 1 so
            // later steps can build on derived prices, while gudt項目Data stays unchanged for the
            // next line.
            int wkint21flg;
            int wkint22flg;
            int wkint23flg;
            int wkint24flg;
            int wkint25flg;
            int wkint26flg;
            int wkint27flg;
            int wkint28flg;
            int wkint29flg;
            int wkint30flg;
            int wkint31flg;
            int wkint32flg;
            wkint21flg = gudt項目Data[21].intFlag;
            wkint22flg = gudt項目Data[22].intFlag;
            wkint23flg = gudt項目Data[23].intFlag;
            wkint24flg = gudt項目Data[24].intFlag;
            wkint25flg = gudt項目Data[25].intFlag;
            wkint26flg = gudt項目Data[26].intFlag;
            wkint27flg = gudt項目Data[27].intFlag;
            wkint28flg = gudt項目Data[28].intFlag;
            wkint29flg = gudt項目Data[29].intFlag;
            wkint30flg = gudt項目Data[30].intFlag;
            wkint31flg = gudt項目Data[31].intFlag;
            wkint32flg = gudt項目Data[32].intFlag;

            // With mintSOUGAKU 1, the third price of each trio (DKINN, UKINN) tracks the S price
            // (DKINS, UKINS); otherwise it tracks the plain price (DKIN, UKIN). The fallbacks
            // mirror this: decDKINN takes mdecDKINS in mode 1 and mdecDKIN in any other mode.
            if (gobjSiire.mudtSIIRE[0].mintSOUGAKU == 1)
            {
                // 総額時 前
                decDKIN = gobjSyohn.mudtSYOHN[0].mdecDKIN;
                decDKINS = gobjSyohn.mudtSYOHN[0].mdecDKINS;
                decDKINN = gobjSyohn.mudtSYOHN[0].mdecDKINS;
                decUKIN = gobjSyohn.mudtSYOHN[0].mdecUKIN;
                decUKINS = gobjSyohn.mudtSYOHN[0].mdecUKINS;
                decUKINN = gobjSyohn.mudtSYOHN[0].mdecUKINS;
            }
            else
            {
                // 外税時 前
                decDKIN = gobjSyohn.mudtSYOHN[0].mdecDKIN;
                decDKINS = gobjSyohn.mudtSYOHN[0].mdecDKINS;
                decDKINN = gobjSyohn.mudtSYOHN[0].mdecDKIN;
                decUKIN = gobjSyohn.mudtSYOHN[0].mdecUKIN;
                decUKINS = gobjSyohn.mudtSYOHN[0].mdecUKINS;
                decUKINN = gobjSyohn.mudtSYOHN[0].mdecUKIN;
            }


            // 総額区分をセット
            gudtSITZM[intline].mintSOUGAKU = gobjSiire.mudtSIIRE[0].mintSOUGAKU;

            //処理フラグが一つも立っていないか計算で出ていない場合
            //（下代、上代の本体、税込の下代・上代のいずれかから計算し取得）
            //消費税を掛けて、本体取ります
            //21.ケース仕入れ　（ケース単価）＿□本体
            if (wkint21flg == 0)
            {
                // Step 1 fills DKIN from item 23 first, then from item 22. FncTAX_Comp gets false
                // when moving from an S-side value toward DKIN. In mode 0, DKINN already equals
                // DKIN and is copied unchanged.
                if (wkint23flg == 1)
                {
                    if (gobjSiire.mudtSIIRE[0].mintSOUGAKU == 1)
                    {
                        // 課税計算後適用
                        gudtSITZM[intline].mdecDKIN = FncTAX_Comp(gudtSITZM[intline].mdecDKINN, false, gudtSITZM[intline].mintBUMON, gudtSITZM[intline].mintTAXKUBN,
                                gudtSITZM[intline].mintSDATE);
                    }
                    else
                    {
                        gudtSITZM[intline].mdecDKIN = gudtSITZM[intline].mdecDKINN; // 下代本体
                    }

                    // Marking 21 as available lets steps 2 and 3 use this derived DKIN.
                    wkint21flg = 1;
                }
                else if (wkint22flg == 1)
                {
                    // 課税計算後適用
                    gudtSITZM[intline].mdecDKIN = FncTAX_Comp(gudtSITZM[intline].mdecDKINS, false, gudtSITZM[intline].mintBUMON, gudtSITZM[intline].mintTAXKUBN,
                            gudtSITZM[intline].mintSDATE);

                    wkint21flg = 1;
                }
            }

            // Step 2 fills DKINS from item 23 first, then from DKIN, which step 1 may just have
            // derived. Going toward the S price, FncTAX_Comp gets true.
            if (wkint22flg == 0)
            {
                if (wkint23flg == 1)
                {
                    // This test is on 0 while step 1 tested 1, so a mode other than 0 or 1 takes
                    // the else branch of both. With such a mode DKIN and DKINS both become a plain
                    // copy of DKINN.
                    if (gobjSiire.mudtSIIRE[0].mintSOUGAKU == 0)
                    {
                        gudtSITZM[intline].mdecDKINS = FncTAX_Comp(gudtSITZM[intline].mdecDKINN, true, gudtSITZM[intline].mintBUMON, gudtSITZM[intline].mintTAXKUBN,
                                gudtSITZM[intline].mintSDATE);
                    }
                    else
                    {
                        gudtSITZM[intline].mdecDKINS = gudtSITZM[intline].mdecDKINN;
                    }
                    wkint22flg = 1;
                }
                else if (wkint21flg == 1)
                {
                    gudtSITZM[intline].mdecDKINS = FncTAX_Comp(gudtSITZM[intline].mdecDKIN, true, gudtSITZM[intline].mintBUMON, gudtSITZM[intline].mintTAXKUBN,
                            gudtSITZM[intline].mintSDATE);
                    wkint22flg = 1;
                }
            }

            // Step 3 fills DKINN, trying DKIN before DKINS. With only item 22 given in mode 1,
            // step 1 makes DKIN from DKINS with false. Here DKINN is then computed from that DKIN
            // with true, instead of being copied from DKINS.
            if (wkint23flg == 0)
            {
                if (wkint21flg == 1)
                {
                    if (gobjSiire.mudtSIIRE[0].mintSOUGAKU == 1)
                    {
                        // 課税計算後適用
                        gudtSITZM[intline].mdecDKINN = FncTAX_Comp(gudtSITZM[intline].mdecDKIN, true, gudtSITZM[intline].mintBUMON, gudtSITZM[intline].mintTAXKUBN,
                                gudtSITZM[intline].mintSDATE);
                    }
                    else
                    {
                        gudtSITZM[intline].mdecDKINN = gudtSITZM[intline].mdecDKIN; // 下代本体
                    }

                    wkint23flg = 1;
                }
                else if (wkint22flg == 1)
                {
                    if (gobjSiire.mudtSIIRE[0].mintSOUGAKU == 0)
                    {
                        // 課税計算後適用
                        gudtSITZM[intline].mdecDKINN = FncTAX_Comp(gudtSITZM[intline].mdecDKINS, false, gudtSITZM[intline].mintBUMON, gudtSITZM[intline].mintTAXKUBN,
                                gudtSITZM[intline].mintSDATE);
                    }
                    else
                    {
                        gudtSITZM[intline].mdecDKINN = gudtSITZM[intline].mdecDKINS; // 下代本体
                    }

                    wkint23flg = 1;
                }
            }

            // 取得出来ないものに上記計算を入れてしまったので修正
            if (wkint21flg == 0 && wkint27flg == 1 && gudtSITZM[intline].mdecKOSU != 0)
            {
                // 計算されていなくて、22.ケース仕入れ （下代金額）が入っている場合は、割り戻します
                gudtSITZM[intline].mdecDKIN = gudtSITZM[intline].mdecDKEI / gudtSITZM[intline].mdecKOSU;
                // Only prices still unset after the three steps are taken from amount ÷ quantity,
                // and they do not feed back into those steps. With only item 27 given, DKEI 1000
                // and KOSU 4, DKIN becomes 250 while DKINS and DKINN drop to the fallbacks. A KOSU
                // of 0 skips the division. The quotient is not rounded, so 1000 / 3 keeps its
                // repeating decimals.
                wkint21flg = 1;
            }

            if (wkint22flg == 0 && wkint28flg == 1 && gudtSITZM[intline].mdecKOSU != 0)
            {
                gudtSITZM[intline].mdecDKINS = gudtSITZM[intline].mdecDKEIS / gudtSITZM[intline].mdecKOSU;
                // The same applies to DKINS from DKEIS (item 28).
                wkint22flg = 1;
            }

            if (wkint23flg == 0 && wkint29flg == 1 && gudtSITZM[intline].mdecKOSU != 0)
            {
                gudtSITZM[intline].mdecDKINN = gudtSITZM[intline].mdecDKEIN / gudtSITZM[intline].mdecKOSU;
                // The same applies to DKINN from DKEIN (item 29).
                wkint23flg = 1;
            }
            //'----------------------------------------
            if (wkint21flg == 0)
            {
                // Anything still unset takes the fallback read at the start.
                gudtSITZM[intline].mdecDKIN = decDKIN;
            }
            if (wkint22flg == 0)
            {
                // This tests mode against 0 again, so any mode other than 0 gives DKINN the
                // fallback decDKINS.
                gudtSITZM[intline].mdecDKINS = decDKINS;
            }
            if (wkint23flg == 0)
            {
                if (gobjSiire.mudtSIIRE[0].mintSOUGAKU == 0)
                {
                    // 外税時
                    gudtSITZM[intline].mdecDKINN = decDKIN;
                }
                else
                {
                    // 外税以外
                    gudtSITZM[intline].mdecDKINN = decDKINS;
                }
            }

            // 個数→21&22&23計算値適用
            if (wkint27flg == 0)
            {
                // Amounts that were not flagged are recomputed as final unit price × quantity and
                // rounded by Fnc4Out5in using mintDKEI_Hasu. Amounts from the input are kept as
                // read, even if they differ from price × quantity.
                gudtSITZM[intline].mdecDKEI = Fnc4Out5in(gudtSITZM[intline].mdecDKIN * gudtSITZM[intline].mdecKOSU, mintDKEI_Hasu, 0);
            }

            if (wkint28flg == 0)
            {
                // DKEIS and DKEIN are rounded with the same mintDKEI_Hasu as DKEI.
                gudtSITZM[intline].mdecDKEIS = Fnc4Out5in(gudtSITZM[intline].mdecDKINS * gudtSITZM[intline].mdecKOSU, mintDKEI_Hasu, 0);
            }

            if (wkint29flg == 0)
            {
                gudtSITZM[intline].mdecDKEIN = Fnc4Out5in(gudtSITZM[intline].mdecDKINN * gudtSITZM[intline].mdecKOSU, mintDKEI_Hasu, 0);
            }

            // 売単価からも。1個単価取る
            if (wkint24flg == 0)
            {
                // The upper prices UKIN, UKINS and UKINN (items 24 to 26, amounts 30 to 32) go
                // through the same order of steps as the lower ones.
                if (wkint26flg == 1)
                {
                    if (gobjSiire.mudtSIIRE[0].mintSOUGAKU == 1)
                    {
                        // 課税計算後適用
                        gudtSITZM[intline].mdecUKIN = FncTAX_Comp(gudtSITZM[intline].mdecUKINN, false, gudtSITZM[intline].mintBUMON, gudtSITZM[intline].mintTAXKUBN,
                                gudtSITZM[intline].mintSDATE);
                    }
                    else
                    {
                        gudtSITZM[intline].mdecUKIN = gudtSITZM[intline].mdecUKINN;
                    }

                    wkint24flg = 1;
                }
                else if (wkint25flg == 1)
                {
                    // As in step 1 for DKIN, a given UKINS is converted with false in every mode.
                    gudtSITZM[intline].mdecUKIN = FncTAX_Comp(gudtSITZM[intline].mdecUKINS, false, gudtSITZM[intline].mintBUMON, gudtSITZM[intline].mintTAXKUBN,
                            gudtSITZM[intline].mintSDATE);

                    wkint24flg = 1;
                }
            }

            // 上代 ⇒ 下代
            if (wkint25flg == 0)
            {
                if (wkint26flg == 1)
                {
                    if (gobjSiire.mudtSIIRE[0].mintSOUGAKU == 0)
                    {
                        // In mode 0, UKINN tracks UKIN and is converted with true; in any other
                        // mode it is copied as UKINS.
                        gudtSITZM[intline].mdecUKINS = FncTAX_Comp(gudtSITZM[intline].mdecUKINN, true, gudtSITZM[intline].mintBUMON, gudtSITZM[intline].mintTAXKUBN,
                                gudtSITZM[intline].mintSDATE);
                    }
                    else
                    {
                        gudtSITZM[intline].mdecUKINS = gudtSITZM[intline].mdecUKINN;
                    }

                    wkint25flg = 1;
                }
                else if (wkint24flg == 1)
                {
                    gudtSITZM[intline].mdecUKINS = FncTAX_Comp(gudtSITZM[intline].mdecUKIN, true, gudtSITZM[intline].mintBUMON, gudtSITZM[intline].mintTAXKUBN,
                            gudtSITZM[intline].mintSDATE);
                    wkint25flg = 1;
                }
            }

            // 下代 ⇒ 下代
            if (wkint26flg == 0)
            {
                // UKINN is filled from UKIN before UKINS. As with DKINN, this can chain through a
                // UKIN that was itself derived from UKINS just above.
                if (wkint24flg == 1)
                {
                    if (gobjSiire.mudtSIIRE[0].mintSOUGAKU == 1)
                    {
                        gudtSITZM[intline].mdecUKINN = FncTAX_Comp(gudtSITZM[intline].mdecUKIN, true, gudtSITZM[intline].mintBUMON, gudtSITZM[intline].mintTAXKUBN,
                                gudtSITZM[intline].mintSDATE);
                    }
                    else
                    {
                        gudtSITZM[intline].mdecUKINN = gudtSITZM[intline].mdecUKIN;
                    }

                    wkint26flg = 1;
                }
                else if (wkint25flg == 1)
                {
                    if (gobjSiire.mudtSIIRE[0].mintSOUGAKU == 0)
                    {
                        gudtSITZM[intline].mdecUKINN = FncTAX_Comp(gudtSITZM[intline].mdecUKINS, false, gudtSITZM[intline].mintBUMON, gudtSITZM[intline].mintTAXKUBN,
                                gudtSITZM[intline].mintSDATE);
                    }
                    else
                    {
                        gudtSITZM[intline].mdecUKINN = gudtSITZM[intline].mdecUKINS;
                    }

                    wkint26flg = 1;
                }
            }

            // 取得出来ないものに上記計算を入れてしまったので修正
            if (wkint24flg == 0 && wkint30flg == 1 && gudtSITZM[intline].mdecKOSU != 0)
            {
                // This is the amount ÷ quantity fallback for upper prices, again skipped when
                // mdecKOSU is 0 and left unrounded.
                gudtSITZM[intline].mdecUKIN = gudtSITZM[intline].mdecUKEI / gudtSITZM[intline].mdecKOSU;
                wkint24flg = 1;
            }

            if (wkint25flg == 0 && wkint31flg == 1 && gudtSITZM[intline].mdecKOSU != 0)
            {
                gudtSITZM[intline].mdecUKINS = gudtSITZM[intline].mdecUKEIS / gudtSITZM[intline].mdecKOSU;
                wkint25flg = 1;
            }

            if (wkint26flg == 0 && wkint32flg == 1 && gudtSITZM[intline].mdecKOSU != 0)
            {
                gudtSITZM[intline].mdecUKINN = gudtSITZM[intline].mdecUKEIN / gudtSITZM[intline].mdecKOSU;
                wkint26flg = 1;
            }

            // 初期値値復活（上代）
            if (wkint24flg == 0)
            {
                // The upper fallbacks come from the same product record, chosen the same way by
                // mode.
                gudtSITZM[intline].mdecUKIN = decUKIN;
            }
            if (wkint25flg == 0)
            {
                gudtSITZM[intline].mdecUKINS = decUKINS;
            }
            if (wkint26flg == 0)
            {
                if (gobjSiire.mudtSIIRE[0].mintSOUGAKU == 0)
                {
                    // 外税時
                    gudtSITZM[intline].mdecUKINN = decUKIN;
                }
                else
                {
                    // 外税以外
                    gudtSITZM[intline].mdecUKINN = decUKINS;
                }
            }

            // 個数→24&25&26単価→計算値適用
            if (wkint30flg == 0)
            {
                // Upper amounts are rounded with mintUKEI_Hasu, which is separate from the lower
                // amounts' mintDKEI_Hasu, so the two sides can round differently.
                gudtSITZM[intline].mdecUKEI = Fnc4Out5in(gudtSITZM[intline].mdecUKIN * gudtSITZM[intline].mdecKOSU, mintUKEI_Hasu, 0);
            }

            if (wkint31flg == 0)
            {
                gudtSITZM[intline].mdecUKEIS = Fnc4Out5in(gudtSITZM[intline].mdecUKINS * gudtSITZM[intline].mdecKOSU, mintUKEI_Hasu, 0);
            }

            if (wkint32flg == 0)
            {
                gudtSITZM[intline].mdecUKEIN = Fnc4Out5in(gudtSITZM[intline].mdecUKINN * gudtSITZM[intline].mdecKOSU, mintUKEI_Hasu, 0);
            }
        }

        /// <summary>
        /// 端数処理した値を返す。
        /// </summary>
        /// <param name="decSouData">
        /// 元データ
        /// </param>
        /// <param name="intHasu">
        /// 端数処理区分
        /// </param>
        /// <param name="intKeta">
        /// 桁数
        /// </param>
        /// <returns>
        /// 端数処理後の値
        /// </returns>
        private decimal Fnc4Out5in(decimal decSouData, int intHasu, int intKeta)
        {
            // This uses the single shared gobj4Out5In instance, whose inputs are overwritten on
            // each call.
            gobj4Out5In.mdecInData = decSouData;
            // sub4Out5In reads all three inputs set here, so each must be assigned before it runs.
            // Every caller in this file passes 0 for intKeta and either mintDKEI_Hasu or
            // mintUKEI_Hasu.
            gobj4Out5In.mintInType = intHasu;
            gobj4Out5In.mintInKETA = intKeta;
            gobj4Out5In.sub4Out5In();
            // The result is read at once because the next call on the same object replaces
            // mdecOutData.
            return gobj4Out5In.mdecOutData;
        }

    }
}
