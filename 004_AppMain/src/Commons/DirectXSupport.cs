/*
 * Decides whether the machine can use Direct3D 9 rendering through a chain of cheap checks, each
 * able to return false early. The checks are: Windows major version 6 or later, a screen color
 * depth of at least 16 bits, and successful creation of a Direct3D 9 object. Outside a remote
 * desktop session, it also checks the graphics object of a throwaway form.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AppMain.Commons
{
    internal class DirectXSupport
    {
        #region External Methods
        const int BITSPIXEL = 12; // Constant used by GetDeviceCaps for color depth
        const int PLANES = 14;    // Constant used by GetDeviceCaps for display planes
        [DllImport("d3d9.dll")]
        static extern IntPtr Direct3DCreate9(uint SDKVersion);
        [DllImport("user32.dll")]
        static extern IntPtr GetDC(IntPtr hWnd);
        [DllImport("gdi32.dll")]
        static extern int GetDeviceCaps(IntPtr hdc, int nIndex);
        [DllImport("user32.dll")]
        static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
        #endregion

        public static bool IsDirectXSupported()
        {

            if (Environment.OSVersion.Version.Major < 6)
                return false;

            IntPtr hdc = GetDC(IntPtr.Zero);
            // Color depth is bits per plane times the number of planes. For example, 32 bits on 1
            // plane gives 32, which passes the 16-bit minimum.
            int bitsPerPixel = GetDeviceCaps(hdc, BITSPIXEL) * GetDeviceCaps(hdc, PLANES);
            // The desktop device context is released before the depth check can return early.
            ReleaseDC(IntPtr.Zero, hdc);
            if (bitsPerPixel < 16)
                return false;

            IntPtr d3d = Direct3DCreate9(32);
            if (d3d == IntPtr.Zero)
                return false;
            // The COM object is created only to prove that Direct3D works, so its reference is
            // released at once.
            Marshal.Release(d3d);

            if (!SystemInformation.TerminalServerSession)
            {
                try
                {
                    using (Form form = new Form())
                    {
                        using (Graphics graphics = form.CreateGraphics())
                        {
                            PropertyInfo property = graphics.GetType().GetProperty(
                                "PixelOffsetMode");
                            return property != null;
                        }
                    }
                }
                catch
                {
                    return false;
                }
            }

            // Terminal server sessions skip the form check and are reported as supported.
            return true;
        }
    }
}
