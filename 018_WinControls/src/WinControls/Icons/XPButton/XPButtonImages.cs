using System.Drawing;

namespace WinControls.Icons.XPButton
{
    /// <summary>
    /// Images of the XP buttons, drawn once when first asked for.
    /// </summary>
    public static class XPButtonImages
    {
        private static readonly object _lock = new object();
        private static Image _select;

        /// <summary>
        /// The "select" glyph: three dots, on the selection boxes' buttons. The selection boxes
        /// build their buttons on worker threads, hence the lock.
        /// </summary>
        public static Image select
        {
            get
            {
                lock (_lock)
                {
                    if (_select == null)
                    {
                        Bitmap bitmap = new Bitmap(12, 12);
                        using (Graphics g = Graphics.FromImage(bitmap))
                        {
                            g.Clear(Color.Transparent);
                            for (int i = 0; i < 3; i++)
                                g.FillRectangle(Brushes.Black, 1 + i * 4, 8, 2, 2);
                        }
                        _select = bitmap;
                    }
                    return _select;
                }
            }
        }
    }
}
