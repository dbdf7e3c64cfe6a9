/*
 * Callback type for reporting progress as bytes read out of a total.
 */
using System;

namespace Melralia.PrintHelper.Common.Utility
{
    public delegate void ProgressChange(Int64 bytesRead, Int64 totalBytesToRead);
}
