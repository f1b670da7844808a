/*
 * COM interop declarations for a signature object, matched to the native type library by GUID and
 * marked TypeIdentifier so they are treated as equivalent types. ISigObj through ISigObj4 form an
 * inheritance chain, and each one redeclares the string SigText at dispatch id 0. ISigObj4 adds a
 * string-keyed string indexer and a RenderBitmap call whose options are the bits of RBFlags.
 */
namespace Florentis
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// DefaultMember plus DispId 0 make SigText the default property, so late-bound callers reach
    /// it without naming it.
    /// </summary>
    [ComImport, TypeIdentifier, DefaultMember("SigText"), Guid("DCB4391F-BA9B-4753-B673-E281F91B9397")]
    public interface ISigObj
    {
        [DispId(0)]
        string SigText { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }


    [ComImport, Guid("26E59DD5-389B-4D42-ABEC-0FE6B957296D"), DefaultMember("SigText"), TypeIdentifier]
    public interface ISigObj2 : ISigObj
    {
        /// <summary>
        /// The new keyword hides the inherited SigText so this interface's own vtable slot is used,
        /// while dispatch still resolves it by id 0.
        /// </summary>
        [DispId(0)]
        new string SigText { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

    }


    [TypeIdentifier, ComImport, DefaultMember("SigText"), Guid("4FCEFD0C-1054-47F0-AF82-4BD571D50A88")]
    public interface ISigObj3 : ISigObj2
    {
        [DispId(0)]
        new string SigText { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

    }



    /// <summary>
    /// Unlike its bases, this interface declares no DefaultMember, so SigText is default here only
    /// through DispId 0.
    /// </summary>
    [ComImport, Guid("20000093-228C-4784-B8BF-97B3A840E1D0"), TypeIdentifier]
    public interface ISigObj4 : ISigObj3
    {
        [DispId(0)]
        new string SigText { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// IndexerName exposes the indexer to COM as ExtraData (dispatch id 12), reading and
        /// writing strings stored under a string key.
        /// </summary>
        [DispId(12), IndexerName("ExtraData")]
        string this[[In, MarshalAs(UnmanagedType.BStr)] string Key] { [DispId(12), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(12), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// The result comes back as a VARIANT boxed into object, so callers must test its runtime
        /// type. Dispatch id 0x1b is 27.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1b)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object RenderBitmap([In, MarshalAs(UnmanagedType.BStr)] string OutputFilename, [In] int DimensionX, [In] int DimensionY, [In, MarshalAs(UnmanagedType.BStr)] string MimeType, [In] float InkWidth, [In] uint InkColor, [In] uint BackgroundColor, [In] float PaddingX, [In] float PaddingY, [In] RBFlags Flags);

    }


    [TypeIdentifier("B0452E4E-DB2A-472D-91EA-9F77C9885A39", "Florentis.RBFlags")]
    public enum RBFlags
    {
        /// <summary>
        /// Each value is a distinct single bit, so options combine with |; for example
        /// RenderOutputFilename | RenderColor32BPP | RenderEncodeData is 0x1000 + 0x80000 +
        /// 0x400000 = 0x481000.
        /// </summary>
        RenderOutputBinary = 0x800,
        RenderOutputFilename = 0x1000,
        RenderOutputPicture = 0x200000,
        RenderOutputBase64 = 0x2000,
        RenderBackgroundTransparent = 0x10000,
        RenderColor1BPP = 0x20000,
        RenderColor24BPP = 0x40000,
        RenderColor32BPP = 0x80000,
        RenderColorAntiAlias = 0x100000,
        RenderEncodeData = 0x400000,
        RenderWatermark = 0x800000,
        RenderClipped = 0x1000000,
        RenderRelative = 0x2000000
    }
}
