/*
 * Wraps an array of User records in one object through a settable List property.
 */
using System.Collections.Generic;

namespace Melralia.BravoVex.RaltaZo.xTalk.Objects
{
public class Users
{
        public User[] List { get; set; }
}
}
