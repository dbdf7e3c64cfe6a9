using System;
using System.Security.Cryptography;

namespace Melralia.BravoVex.RaltaZo.xTalk
{
    /// <summary>
    /// Flags for the shell's SHGetFileInfo. High bits choose what to fetch and low bits choose its
    /// form. LargeIcon is 0, so it is the default and HasFlag always reports it as set.
    /// </summary>
    [Flags]
    enum SHGFI
    {
        // get icon
        Icon = 0x000000100,

        // get display name
        DisplayName = 0x000000200,

        // get type name
        TypeName = 0x000000400,

        // get attributes
        Attributes = 0x000000800,

        // get icon location
        IconLocation = 0x000001000,

        // return exe type
        ExeType = 0x000002000,

        // get system icon index
        SysIconIndex = 0x000004000,

        // put a link overlay on icon
        LinkOverlay = 0x000008000,

        // show icon in selected state
        Selected = 0x000010000,

        // show only specified attributes
        Attr_Specified = 0x000020000,

        // get large icon
        LargeIcon = 0x000000000,

        // get small icon
        SmallIcon = 0x000000001,

        // get open icon
        OpenIcon = 0x000000002,

        // get shell size icon
        ShellIconSize = 0x000000004,

        // pszPath is a pidl
        PIDL = 0x000000008,

        // use passed dwFileAttribute
        UseFileAttributes = 0x000000010,

        // apply the appropriate overlays
        AddOverlays = 0x000000020,

        // Get the index of the overlay
        OverlayIndex = 0x000000040,
    }
}
