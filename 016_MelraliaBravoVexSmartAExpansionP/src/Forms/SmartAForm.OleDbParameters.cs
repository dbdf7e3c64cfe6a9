/*
 * Adds to the SydaZaForm-based SmartAForm six OleDb parameter factory overloads, each marked
 * obsolete with the error flag. It also adds an OnLoad override that only defers to the base class
 * and a helper that throws a given exception.
 */
namespace Melralia.BravoVex.SmartA.ExpansionPack.Forms
{
    using System;
    using System.Data;
    using System.Data.OleDb;
    using System.Windows.Forms;

    using Melralia.Fuzzy.Windows.UI.Forms;

    using Melralia.Interface.Business.DB;

    /// <summary>
    /// Base class for the add-on's screens, layered over SydaZaForm; the OleDb parameter helpers
    /// below are blocked at compile time for this edition.
    /// </summary>
    public partial class SmartAForm : SydaZaForm
    {
        /// <summary>
        /// With the error flag set to true, the compiler rejects any call to these overloads, so
        /// the null return only satisfies the signature. The six shapes differ only in how type,
        /// size, scale and direction are passed, and all are blocked the same way.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected OleDbParameter CreateOleDbParameter(string paramName, OleDbType paramType, int size, object objValue)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected OleDbParameter CreateOleDbParameter(string paramName, DatabaseTypeEnum dbType, Melralia.Interface.Data.DB.DzDomainType domainType,
            ParameterDirection paramDirection, object objValue)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected OleDbParameter CreateOleDbParameter(string paramName, Melralia.Interface.Data.DB.DzDataType paramType, int paramLength, int paramScale, object objValue)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected OleDbParameter CreateOleDbParameter(string paramName, OleDbType paramType, int paramLength, int paramScale, object objValue)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected OleDbParameter CreateOleDbParameter(string paramName, Melralia.Interface.Data.DB.DzDataType paramType, ParameterDirection paramDirection,
            int paramLength, int paramScale, object objValue)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected OleDbParameter CreateOleDbParameter(string paramName, OleDbType paramType, ParameterDirection paramDirection,
            int paramLength, int paramScale, object objValue)
        {
            return null;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        /// <summary>
        /// Ignores sender and eventArgs and throws the given exception to the caller; a null
        /// exception makes the throw statement raise NullReferenceException instead.
        /// </summary>
        protected void ReportException(object sender, EventArgs eventArgs, Exception exception)
        {
            throw exception;
        }

        public void Trace(string message)
        {
        }
    }
}
