/*
 * Exception type whose three constructors are all internal, so only this assembly can create it,
 * though any code may catch it.
 */
using System;

namespace Melralia.XtraCharts {
    public class LayoutStreamException : Exception {
        internal LayoutStreamException() {
        }
        internal LayoutStreamException(string message) : base(message) {
        }
        internal LayoutStreamException(string message, Exception innerException) : base(message, innerException) {
        }
    }
}
