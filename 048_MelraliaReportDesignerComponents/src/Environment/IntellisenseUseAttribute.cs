/*
 * Attribute for methods and properties that carries a single flag, IsUseIntellisense, set through
 * its constructor.
 */
using System;

namespace Melralia.ReportDesigner.Components.Environment
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property)]
    public class IntellisenseUseAttribute : Attribute
    {
        public bool IsUseIntellisense { get; set; }

        public IntellisenseUseAttribute(bool isUseIntellisense)
        {
            this.IsUseIntellisense = isUseIntellisense;
        }
    }
}
