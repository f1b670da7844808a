// Stand-in for the Florentis (Wacom) signature pad COM interop, FlSigCOM: the signature control, the
// dynamic capture and the signature object that 017_Florentis's frmSignature drives. The ISigObj*
// interfaces and RBFlags that the project embeds are in 017_Florentis/src/Florentis/ISigObj.cs, not
// here. There is no signature pad or capture service here: Capture answers DynCaptError ("no capture
// service available") and never makes a signature of its own.
using System;

namespace Florentis
{
    public enum DynamicCaptureResult
    {
        DynCaptOK = 0,
        DynCaptCancel = 1,
        DynCaptPadError = 100,
        DynCaptError = 101
    }

    /// <summary>The signature control: holds the licence and, after a capture, the signature.</summary>
    public class SigCtl
    {
        public string Licence { get; set; }

        /// <summary>The captured signature (a SigObj); null until a capture succeeds.</summary>
        public object Signature { get; set; }
    }

    public interface IDynamicCapture3
    {
        DynamicCaptureResult Capture(SigCtl Ctl, string Who, string Why, object What, object Key);
    }

    public class DynamicCapture : IDynamicCapture3
    {
        /// <summary>No capture service or pad is present, so no signature is captured.</summary>
        public DynamicCaptureResult Capture(SigCtl Ctl, string Who, string Why, object What, object Key)
        {
            if (Ctl == null)
                throw new ArgumentNullException(nameof(Ctl));
            Ctl.Signature = null;
            return DynamicCaptureResult.DynCaptError;
        }
    }

    /// <summary>A captured signature. None is ever made here (no pad), so rendering has nothing to draw.</summary>
    public class SigObj
    {
        /// <summary>Flags takes the caller's RBFlags value (declared in the project that embeds the interop types).</summary>
        public object RenderBitmap(string OutputFilename, int DimensionX, int DimensionY, string MimeType, float InkWidth, uint InkColor, uint BackgroundColor, float PaddingX, float PaddingY, Enum Flags)
        {
            throw new InvalidOperationException("No signature has been captured.");
        }
    }
}
