// Stand-in for the maker's NnsTextBox library, which can't be had: a plain TextBox.
namespace NnsTextBox
{
    public class NnsTextBox : System.Windows.Forms.TextBox
    {
    }
}
