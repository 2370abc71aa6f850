// Stand-in for the Krypton.Toolkit package, which the registry here does not serve: plain Windows Forms
// controls with only the members that DBSettingForm.Designer.cs calls.
using System.Drawing;
using System.Windows.Forms;

namespace Krypton.Toolkit
{
    public class KryptonTextBox : TextBox
    {
    }

    public class KryptonButton : Button
    {
        public KryptonButton()
        {
            Values = new ButtonValues(this);
        }

        public ButtonValues Values { get; }

        public class ButtonValues
        {
            private readonly Button button;

            public ButtonValues(Button button)
            {
                this.button = button;
            }

            public Color DropDownArrowColor { get; set; }

            public string Text
            {
                get { return button.Text; }
                set { button.Text = value; }
            }
        }
    }
}
