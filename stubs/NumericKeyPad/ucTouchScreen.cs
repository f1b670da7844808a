// Stand-in for the NumericKeyPad touch keypad control (NumericKeyPad.ucTouchScreen): a UserControl of
// buttons 7 8 9 / 4 5 6 / 1 2 3 / . 0 C / Back Enter. A press raises OnUserControlButtonClicked with
// the pressed Button as sender; the callers read its Text ("0".."9", ".", "C", "Back", "Enter").
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NumericKeyPad
{
    public class ucTouchScreen : UserControl
    {
        public delegate void ButtonClickedEventHandler(object sender, EventArgs e);

        public event ButtonClickedEventHandler OnUserControlButtonClicked;

        public Button btnEnter;
        public Button btnBack;
        private readonly TableLayoutPanel _layout;

        public ucTouchScreen()
        {
            _layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 5 };
            for (int i = 0; i < 3; i++) _layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F / 3));
            for (int i = 0; i < 5; i++) _layout.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));

            string[] keys = { "7", "8", "9", "4", "5", "6", "1", "2", "3", ".", "0", "C" };
            for (int i = 0; i < keys.Length; i++)
                _layout.Controls.Add(NewButton(keys[i]), i % 3, i / 3);

            btnBack = NewButton("Back");
            _layout.Controls.Add(btnBack, 0, 4);
            btnEnter = NewButton("Enter");
            _layout.Controls.Add(btnEnter, 1, 4);
            _layout.SetColumnSpan(btnEnter, 2);

            Controls.Add(_layout);
            Size = new Size(253, 198);
        }

        private Button NewButton(string text)
        {
            var button = new Button { Text = text, Name = "btn" + text, Dock = DockStyle.Fill, Margin = new Padding(1) };
            button.Click += (sender, e) => OnUserControlButtonClicked?.Invoke(sender, e);
            return button;
        }
    }
}
