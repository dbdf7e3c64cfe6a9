/*
 * String-keyed dictionary of message items; the parameterless base constructor gives
 * case-sensitive ordinal key matching.
 */
using System;
using System.Collections.Generic;

namespace Melralia.Interface.Business.Object.Resources
{
    public class MessageItemCollection : Dictionary<string, IMessageItem>
    {
        public MessageItemCollection() : base() { }
    }
}
