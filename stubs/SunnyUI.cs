// Stand-in for the Sunny.UI control library, which is not served here: each UI type the forms
// name, as a thin subclass of the matching Windows Forms control.
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UILabel : Label { }
    public class UITextBox : TextBox { }
    public class UIComboBox : ComboBox { }
    public class UICheckBox : CheckBox { }
    public class UISymbolButton : Button { }
    public class UITabControl : TabControl { }
    public class UIDatetimePicker : DateTimePicker { }
    public class UIProcessBar : ProgressBar { }

    /// <summary>A dialog with the OK and Cancel buttons at its foot; the derived form handles btnOK's click.</summary>
    public class UIEditForm : Form
    {
        protected readonly Button btnOK = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
        protected readonly Button btnCancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };

        public UIEditForm()
        {
            var foot = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            foot.Controls.AddRange(new Control[] { btnOK, btnCancel });
            Controls.Add(foot);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }
    }
}
