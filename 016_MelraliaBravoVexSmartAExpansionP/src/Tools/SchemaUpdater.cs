/*
 * Declares SchemaUpdater as a partial DataProvider implementing ISchemaUpdater, with a private
 * message helper.
 */
using System.Data.Common;
using Melralia.Common.BpControls;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Schema;
using Melralia.BravoVex.SmartA.ExpansionPack.Objects;

namespace Melralia.BravoVex.SmartA.ExpansionPack.Tools
{
    public partial class SchemaUpdater : DataProvider, ISchemaUpdater
    {
        /// <summary>
        /// The empty body means calls produce no output.
        /// </summary>
        private void WriteLine(string message)
        {
        }
    }
}
