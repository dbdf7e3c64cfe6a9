using System.Data.Common;
using Melralia.Common.BpControls;
using Melralia.Common.BpControls.CommandCenter;
using DZ.Interface;
using System.Xml.XPath;
using System.Xml.Xsl;
using Melralia.ERPU;
using System.Xml.Schema;
using Melralia.ERPU.Meta;
using Melralia.BravoVex.SmartA.ExpansionPack.Objects;

namespace Melralia.BravoVex.SmartA.ExpansionPack.Tools
{
    public partial class SchemaUpdater : DataProvider, ISchemaUpdater
    {
        /// <summary>
        /// Body is empty, so every message passed here is dropped and calls produce no output or
        /// side effects.
        /// </summary>
        private void WriteLine(string message)
        {
        }
    }
}
