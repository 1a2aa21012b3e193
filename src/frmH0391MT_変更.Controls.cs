#pragma warning disable CS0108, CS0219, CS0162
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using static Microsoft.VisualBasic.Conversion;
using static Microsoft.VisualBasic.Information;
using static Microsoft.VisualBasic.Interaction;
using static Microsoft.VisualBasic.Strings;
using Microsoft.VisualBasic.CompilerServices;

namespace H0391MT
{
	 public partial class FrmH0391MT_変更 : Form
	{


		/// <summary>
		/// First of the ChkM/ChkT check box pairs. The suffixes run from 78 down to 62, with one M
		/// box and one T box per number, seventeen pairs in all. Each getter returns its backing
		/// field and each setter stores the given box without attaching any handler, so no event on
		/// these boxes is routed through these accessors.
		/// </summary>
		internal virtual CheckBox ChkM78
		{
			// Returns the stored reference directly with no null check, so callers get whatever
			// the field holds, including null.
			get
			{
				return _ChkM78;
			}

			set
			{
				_ChkM78 = value;
			}
		}
		/// <summary>
		/// Partner of ChkM78. Its getter and setter touch only _ChkT78 and never read or change the
		/// M box of the same number.
		/// </summary>
		internal virtual CheckBox ChkT78
		{
			get
			{
				return _ChkT78;
			}

			set
			{
				_ChkT78 = value;
			}
		}
		internal virtual CheckBox ChkM77
		{
			get
			{
				return _ChkM77;
			}

			set
			{
				_ChkM77 = value;
			}
		}
		internal virtual CheckBox ChkT77
		{
			get
			{
				return _ChkT77;
			}

			set
			{
				_ChkT77 = value;
			}
		}
		internal virtual CheckBox ChkM76
		{
			get
			{
				return _ChkM76;
			}

			set
			{
				_ChkM76 = value;
			}
		}
		internal virtual CheckBox ChkT76
		{
			get
			{
				return _ChkT76;
			}

			set
			{
				_ChkT76 = value;
			}
		}
		internal virtual CheckBox ChkM75
		{
			get
			{
				return _ChkM75;
			}

			set
			{
				_ChkM75 = value;
			}
		}
		internal virtual CheckBox ChkT75
		{
			get
			{
				return _ChkT75;
			}

			set
			{
				_ChkT75 = value;
			}
		}
		internal virtual CheckBox ChkM74
		{
			get
			{
				return _ChkM74;
			}

			set
			{
				_ChkM74 = value;
			}
		}
		internal virtual CheckBox ChkT74
		{
			get
			{
				return _ChkT74;
			}

			set
			{
				_ChkT74 = value;
			}
		}
		internal virtual CheckBox ChkM73
		{
			get
			{
				return _ChkM73;
			}

			set
			{
				_ChkM73 = value;
			}
		}
		internal virtual CheckBox ChkT73
		{
			get
			{
				return _ChkT73;
			}

			set
			{
				_ChkT73 = value;
			}
		}
		/// <summary>
		/// As with the other pairs, replacing ChkM72 with a new instance only overwrites the field.
		/// Any subscriptions on either box are whatever other code has added.
		/// </summary>
		internal virtual CheckBox ChkM72
		{
			get
			{
				return _ChkM72;
			}

			set
			{
				_ChkM72 = value;
			}
		}
		internal virtual CheckBox ChkT72
		{
			get
			{
				return _ChkT72;
			}

			set
			{
				_ChkT72 = value;
			}
		}
		internal virtual CheckBox ChkM71
		{
			get
			{
				return _ChkM71;
			}

			set
			{
				_ChkM71 = value;
			}
		}
		internal virtual CheckBox ChkT71
		{
			get
			{
				return _ChkT71;
			}

			set
			{
				_ChkT71 = value;
			}
		}
		internal virtual CheckBox ChkM70
		{
			get
			{
				return _ChkM70;
			}

			set
			{
				_ChkM70 = value;
			}
		}
		internal virtual CheckBox ChkT70
		{
			get
			{
				return _ChkT70;
			}

			set
			{
				_ChkT70 = value;
			}
		}
		internal virtual CheckBox ChkM69
		{
			get
			{
				return _ChkM69;
			}

			set
			{
				_ChkM69 = value;
			}
		}
		internal virtual CheckBox ChkT69
		{
			get
			{
				return _ChkT69;
			}

			set
			{
				_ChkT69 = value;
			}
		}
		internal virtual CheckBox ChkM68
		{
			get
			{
				return _ChkM68;
			}

			set
			{
				_ChkM68 = value;
			}
		}
		internal virtual CheckBox ChkT68
		{
			get
			{
				return _ChkT68;
			}

			set
			{
				_ChkT68 = value;
			}
		}
		internal virtual CheckBox ChkM67
		{
			get
			{
				return _ChkM67;
			}

			set
			{
				_ChkM67 = value;
			}
		}
		internal virtual CheckBox ChkT67
		{
			get
			{
				return _ChkT67;
			}

			set
			{
				_ChkT67 = value;
			}
		}
		internal virtual CheckBox ChkM66
		{
			get
			{
				return _ChkM66;
			}

			set
			{
				_ChkM66 = value;
			}
		}
		internal virtual CheckBox ChkT66
		{
			get
			{
				return _ChkT66;
			}

			set
			{
				_ChkT66 = value;
			}
		}
		internal virtual CheckBox ChkM65
		{
			get
			{
				return _ChkM65;
			}

			set
			{
				_ChkM65 = value;
			}
		}
		internal virtual CheckBox ChkT65
		{
			get
			{
				return _ChkT65;
			}

			set
			{
				_ChkT65 = value;
			}
		}
		internal virtual CheckBox ChkM64
		{
			get
			{
				return _ChkM64;
			}

			set
			{
				_ChkM64 = value;
			}
		}
		internal virtual CheckBox ChkT64
		{
			get
			{
				return _ChkT64;
			}

			set
			{
				_ChkT64 = value;
			}
		}
		internal virtual CheckBox ChkM63
		{
			get
			{
				return _ChkM63;
			}

			set
			{
				_ChkM63 = value;
			}
		}
		internal virtual CheckBox ChkT63
		{
			get
			{
				return _ChkT63;
			}

			set
			{
				_ChkT63 = value;
			}
		}
		/// <summary>
		/// Last pair, suffix 62. The check boxes after it no longer follow the M/T number scheme.
		/// </summary>
		internal virtual CheckBox ChkM62
		{
			get
			{
				return _ChkM62;
			}

			set
			{
				_ChkM62 = value;
			}
		}
		internal virtual CheckBox ChkT62
		{
			get
			{
				return _ChkT62;
			}

			set
			{
				_ChkT62 = value;
			}
		}
		/// <summary>
		/// A plain store like the pairs above, with no event hookup, even though it sits next to
		/// ChkSyobetu, whose setter does wire one.
		/// </summary>
		internal virtual CheckBox ChkHeder
		{
			get
			{
				return _ChkHeder;
			}

			set
			{
				_ChkHeder = value;
			}
		}
		/// <summary>
		/// This is the only accessor in the file with logic in its setter. It keeps
		/// ChkSyobetu_CheckedChanged subscribed to whichever box the property currently holds.
		/// </summary>
		internal virtual CheckBox ChkSyobetu
		{
			get
			{
				return _ChkSyobetu;
			}

			set
			{
				// A new delegate is built on each set. Removing it from the old box still works
				// because delegates compare equal when they share the same target instance and
				// method, so -= finds the earlier subscription.
				EventHandler handler = new EventHandler(ChkSyobetu_CheckedChanged);
				// Skipped while the property is still null, for example on the first assignment,
				// so no unsubscribe is tried on a box that isn't there.
				if (_ChkSyobetu != null)
				{
					_ChkSyobetu.CheckedChanged -= handler;
				}
				// The field is swapped between the unhook and the hook. Reversing this order would
				// detach from the new box and attach to the old one.
				_ChkSyobetu = value;
				// Assigning null leaves no box subscribed. Assigning the same box again first
				// removes and then re-adds the handler, so it still fires once per CheckedChanged
				// rather than twice.
				if (_ChkSyobetu != null)
				{
					_ChkSyobetu.CheckedChanged += handler;
				}
			}
		}
		/// <summary>
		/// Label accessor with a plain store. Nothing in this file reads or sets its text.
		/// </summary>
		internal virtual Label Label3
		{
			get
			{
				return _Label3;
			}

			set
			{
				_Label3 = value;
			}
		}
		/// <summary>
		/// The text boxes use NnsTextBox.NnsTextBox as their control type. txtName and
		/// txtSyubetu_Nm are stored as given, without hooking any events.
		/// </summary>
		internal virtual NnsTextBox.NnsTextBox txtName
		{
			get
			{
				return _txtName;
			}

			set
			{
				_txtName = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox txtSyubetu_Nm
		{
			get
			{
				return _txtSyubetu_Nm;
			}

			set
			{
				_txtSyubetu_Nm = value;
			}
		}
		/// <summary>
		/// The TxtC boxes are declared out of numeric order: 21, 22, 24, 23, 28, 27, 26, 25, 30,
		/// 29, then descending runs 40 to 31, 60 to 41, 20 to 01 and 80 to 73. Declaration order
		/// has no effect at run time, so look a box up by its number, not by its place here.
		/// </summary>
		internal virtual NnsTextBox.NnsTextBox TxtC21
		{
			get
			{
				return _TxtC21;
			}

			set
			{
				_TxtC21 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC22
		{
			get
			{
				return _TxtC22;
			}

			set
			{
				_TxtC22 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC24
		{
			get
			{
				return _TxtC24;
			}

			set
			{
				_TxtC24 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC23
		{
			get
			{
				return _TxtC23;
			}

			set
			{
				_TxtC23 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC28
		{
			get
			{
				return _TxtC28;
			}

			set
			{
				_TxtC28 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC27
		{
			get
			{
				return _TxtC27;
			}

			set
			{
				_TxtC27 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC26
		{
			get
			{
				return _TxtC26;
			}

			set
			{
				_TxtC26 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC25
		{
			get
			{
				return _TxtC25;
			}

			set
			{
				_TxtC25 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC30
		{
			get
			{
				return _TxtC30;
			}

			set
			{
				_TxtC30 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC29
		{
			get
			{
				return _TxtC29;
			}

			set
			{
				_TxtC29 = value;
			}
		}
		/// <summary>
		/// Start of the descending run from 40 to 31. Each is a plain get/set over its _TxtC field.
		/// </summary>
		internal virtual NnsTextBox.NnsTextBox TxtC40
		{
			get
			{
				return _TxtC40;
			}

			set
			{
				_TxtC40 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC39
		{
			get
			{
				return _TxtC39;
			}

			set
			{
				_TxtC39 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC38
		{
			get
			{
				return _TxtC38;
			}

			set
			{
				_TxtC38 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC37
		{
			get
			{
				return _TxtC37;
			}

			set
			{
				_TxtC37 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC36
		{
			get
			{
				return _TxtC36;
			}

			set
			{
				_TxtC36 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC35
		{
			get
			{
				return _TxtC35;
			}

			set
			{
				_TxtC35 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC34
		{
			get
			{
				return _TxtC34;
			}

			set
			{
				_TxtC34 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC33
		{
			get
			{
				return _TxtC33;
			}

			set
			{
				_TxtC33 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC32
		{
			get
			{
				return _TxtC32;
			}

			set
			{
				_TxtC32 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC31
		{
			get
			{
				return _TxtC31;
			}

			set
			{
				_TxtC31 = value;
			}
		}
		/// <summary>
		/// Descending run from 60 to 41, following the same store-only pattern.
		/// </summary>
		internal virtual NnsTextBox.NnsTextBox TxtC60
		{
			get
			{
				return _TxtC60;
			}

			set
			{
				_TxtC60 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC59
		{
			get
			{
				return _TxtC59;
			}

			set
			{
				_TxtC59 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC58
		{
			get
			{
				return _TxtC58;
			}

			set
			{
				_TxtC58 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC57
		{
			get
			{
				return _TxtC57;
			}

			set
			{
				_TxtC57 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC56
		{
			get
			{
				return _TxtC56;
			}

			set
			{
				_TxtC56 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC55
		{
			get
			{
				return _TxtC55;
			}

			set
			{
				_TxtC55 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC54
		{
			get
			{
				return _TxtC54;
			}

			set
			{
				_TxtC54 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC53
		{
			get
			{
				return _TxtC53;
			}

			set
			{
				_TxtC53 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC52
		{
			get
			{
				return _TxtC52;
			}

			set
			{
				_TxtC52 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC51
		{
			get
			{
				return _TxtC51;
			}

			set
			{
				_TxtC51 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC50
		{
			get
			{
				return _TxtC50;
			}

			set
			{
				_TxtC50 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC49
		{
			get
			{
				return _TxtC49;
			}

			set
			{
				_TxtC49 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC48
		{
			get
			{
				return _TxtC48;
			}

			set
			{
				_TxtC48 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC47
		{
			get
			{
				return _TxtC47;
			}

			set
			{
				_TxtC47 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC46
		{
			get
			{
				return _TxtC46;
			}

			set
			{
				_TxtC46 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC45
		{
			get
			{
				return _TxtC45;
			}

			set
			{
				_TxtC45 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC44
		{
			get
			{
				return _TxtC44;
			}

			set
			{
				_TxtC44 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC43
		{
			get
			{
				return _TxtC43;
			}

			set
			{
				_TxtC43 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC42
		{
			get
			{
				return _TxtC42;
			}

			set
			{
				_TxtC42 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC41
		{
			get
			{
				return _TxtC41;
			}

			set
			{
				_TxtC41 = value;
			}
		}
		/// <summary>
		/// Descending run from 20 down to 01. Single-digit suffixes carry a leading zero, so every
		/// TxtC name has two digits.
		/// </summary>
		internal virtual NnsTextBox.NnsTextBox TxtC20
		{
			get
			{
				return _TxtC20;
			}

			set
			{
				_TxtC20 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC19
		{
			get
			{
				return _TxtC19;
			}

			set
			{
				_TxtC19 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC18
		{
			get
			{
				return _TxtC18;
			}

			set
			{
				_TxtC18 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC17
		{
			get
			{
				return _TxtC17;
			}

			set
			{
				_TxtC17 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC16
		{
			get
			{
				return _TxtC16;
			}

			set
			{
				_TxtC16 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC15
		{
			get
			{
				return _TxtC15;
			}

			set
			{
				_TxtC15 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC14
		{
			get
			{
				return _TxtC14;
			}

			set
			{
				_TxtC14 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC13
		{
			get
			{
				return _TxtC13;
			}

			set
			{
				_TxtC13 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC12
		{
			get
			{
				return _TxtC12;
			}

			set
			{
				_TxtC12 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC11
		{
			get
			{
				return _TxtC11;
			}

			set
			{
				_TxtC11 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC10
		{
			get
			{
				return _TxtC10;
			}

			set
			{
				_TxtC10 = value;
			}
		}
		/// <summary>
		/// TxtC09 and the boxes below it use the zero-padded names. A lookup that builds the name
		/// from a number must pad values under 10, so 9 becomes TxtC09, not TxtC9.
		/// </summary>
		internal virtual NnsTextBox.NnsTextBox TxtC09
		{
			get
			{
				return _TxtC09;
			}

			set
			{
				_TxtC09 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC08
		{
			get
			{
				return _TxtC08;
			}

			set
			{
				_TxtC08 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC07
		{
			get
			{
				return _TxtC07;
			}

			set
			{
				_TxtC07 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC06
		{
			get
			{
				return _TxtC06;
			}

			set
			{
				_TxtC06 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC05
		{
			get
			{
				return _TxtC05;
			}

			set
			{
				_TxtC05 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC04
		{
			get
			{
				return _TxtC04;
			}

			set
			{
				_TxtC04 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC03
		{
			get
			{
				return _TxtC03;
			}

			set
			{
				_TxtC03 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC02
		{
			get
			{
				return _TxtC02;
			}

			set
			{
				_TxtC02 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC01
		{
			get
			{
				return _TxtC01;
			}

			set
			{
				_TxtC01 = value;
			}
		}
		/// <summary>
		/// Final descending run, 80 down to 73, which closes the set of TxtC accessors. Like the
		/// other text boxes, these accessors add no input handling of their own.
		/// </summary>
		internal virtual NnsTextBox.NnsTextBox TxtC80
		{
			get
			{
				return _TxtC80;
			}

			set
			{
				_TxtC80 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC79
		{
			get
			{
				return _TxtC79;
			}

			set
			{
				_TxtC79 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC78
		{
			get
			{
				return _TxtC78;
			}

			set
			{
				_TxtC78 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC77
		{
			get
			{
				return _TxtC77;
			}

			set
			{
				_TxtC77 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC76
		{
			get
			{
				return _TxtC76;
			}

			set
			{
				_TxtC76 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC75
		{
			get
			{
				return _TxtC75;
			}

			set
			{
				_TxtC75 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC74
		{
			get
			{
				return _TxtC74;
			}

			set
			{
				_TxtC74 = value;
			}
		}
		internal virtual NnsTextBox.NnsTextBox TxtC73
		{
			get
			{
				return _TxtC73;
			}

			set
			{
				// Stores the box as given. Any handlers on the previous _TxtC73 instance stay with
				// that instance.
				_TxtC73 = value;
			}
		}
	}
}
