/*
 * Holds the identifiers, version and grid of one Excel document and checks that both identifiers
 * have their required lengths. Version and the grid play no part in the check.
 */
using System;

using Melralia.Framework.Windows;
using Melralia.Framework.Windows.Interface;

namespace Melralia.BravoVex.SmartA.ExpansionPack
{
    public class ExcelDocumentInfo
    {
        private string _MenuID;
        public string MenuID
        {
            get { return _MenuID; }
            set { _MenuID = value; }
        }

        private string _ExcelID;
        public string ExcelID
        {
            get { return _ExcelID; }
            set { _ExcelID = value; }
        }

        private string _Version;
        public string Version
        {
            get { return _Version; }
            set { _Version = value; }
        }

        private ExcelGrid _ExcelGrid;
        public ExcelGrid ExcelGrid
        {
            get { return _ExcelGrid; }
            set { _ExcelGrid = value; }
        }

        public ExcelDocumentInfo()
        {
            // Gives each instance its own grid, so ExcelGrid is non-null until a caller replaces
            // it.
            this.ExcelGrid = new ExcelGrid();
        }

        public bool IsValidate()
        {
            // This check short-circuits, so ExcelID is read only when MenuID passes. A null ID
            // that gets read throws instead of returning false.
            return (MenuIDValidate() && ExcelIDValidate());
        }
        private bool MenuIDValidate()
        {
            // The length must be exact: 7 or 9 characters fail.
            if (MenuID.Length != 8)
                return false;

            return true;
        }
        private bool ExcelIDValidate()
        {
            if (ExcelID.Length != 10)
                return false;

            return true;
        }
    }
}
