/*
 * Declares an internal class with no members, visible only within this assembly.
 */
using System.Windows.Forms;

namespace Melralia.XtraCharts
{
    internal class ResFinder
    {
    }
}
