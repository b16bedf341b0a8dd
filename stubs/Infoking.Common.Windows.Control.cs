// Stand-in for the maker's control library Infoking.Common.Windows.Control, which is not here:
// each control is the WinForms control it stands for, with nothing of its own.
using System.Windows.Forms;

namespace Infoking.Common.Windows.Control
{
	public class IKPanel : Panel
	{
	}

	public class IKLabel : Label
	{
	}

	public class IKButton : Button
	{
	}

	public class IKDateTimePicker : DateTimePicker
	{
	}

	public class IKComboBox : ComboBox
	{
	}

	public class IKCheckBox : CheckBox
	{
	}
}
