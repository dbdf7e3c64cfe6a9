/*
 * Flattens an exception and its chain of inner exceptions into one text block listing each type
 * name and message, separated by a fixed divider line.
 */
using System;
using System.Text;

namespace Melralia.Exceptions
{
    public static class ExceptionHelper
    {
        private static readonly string 내부예외 = "--------- 내부 예외 ---------";

        public static string GetAllExceptionMessage(Exception exception)
        {
            try
            {
                var sbMsg = new StringBuilder();
                for (var ex = exception; ex != null; ex = ex.InnerException)
                {
                    // Skips an exception whose message already appears in the text, e.g. an outer
                    // "Save failed" wrapping an inner "Save failed" prints once; the loop still
                    // moves on to that exception's inner one.
                    if (sbMsg.ToString().Contains(ex.Message))
                        continue;
                    if (sbMsg.Length > 0)
                        sbMsg.AppendLine(내부예외);
                    sbMsg.AppendLine(ex.GetType().ToString());
                    sbMsg.AppendLine(ex.Message);
                }
                return sbMsg.ToString().Trim();
            }
            catch
            {
                // Any failure while building falls back to the exception's own ToString, or an
                // empty string for null.
                return exception == null ? string.Empty : exception.ToString();
            }
        }
    }
}
