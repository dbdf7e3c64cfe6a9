/*
 * Exception subclass that declares only a parameterless constructor and no other members.
 */
using System;



namespace Melralia.Framework.Windows.Shared.Exceptions
{
    public class UIBaseException : Exception
    {
        public UIBaseException()
        {
        }
    }
}
