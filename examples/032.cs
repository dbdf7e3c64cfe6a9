using System;
using System.Windows.Forms;
using Melralia.Framework.Windows.Interface.EventArgs;
using Melralia.Framework.Windows.Interfaces;

namespace Examples
{
    // 032: the input-control contracts (the base controls of 037/038 raise these; the grids and screens handle them).
    // Examples.exe 032
    // A screen's handlers receive an edit, a focus move that they cancel, a bound-cell change and a menu launch.
    public static class Example032
    {
        public static event DzEditEventHandler FinishEdit;
        public static event DzMoveFocusEventHandler MoveFocus;
        public static event ModifiedEventHandler ModifiedData;
        public static event DzMenuExecuteEventHandler MenuExecute;

        public static int Run(string[] args)
        {
            FinishEdit += (s, e) => { Console.WriteLine("edit {0} -> {1}, recover={2}", e.OldValue, e.NewValue, e.IsRecover); e.Cancel = string.IsNullOrEmpty(e.NewValue as string); };
            MoveFocus += (s, e) => { Console.WriteLine("move {0} by {1} ({2})", e.Direction, e.Keyboard, e.FocusActor); e.Cancel = e.Direction == DirectionEnum.Up; };
            ModifiedData += (s, e) => Console.WriteLine("row {0} column {1} = {2}", e.RowIndex, e.ColumnName, e.Data);
            MenuExecute += (s, e) => Console.WriteLine("open {0}/{1} ({2} {3}) for company {4}, {5}={6}", e.ModuleID, e.MenuID, e.ModuleName, e.MenuName, e.CompCode, e.DBType, e.DBValue);

            DzEditEventArgs edit = new DzEditEventArgs("100", "");
            FinishEdit(null, edit);
            DzMoveFocusEventArgs up = new DzMoveFocusEventArgs(DirectionEnum.Up, Keys.Up);
            MoveFocus(null, up);
            DzMoveFocusEventArgs right = new DzMoveFocusEventArgs(DirectionEnum.Right, Keys.Enter);
            MoveFocus(null, right);
            ModifiedData(null, new ModifiedEventArsg(3, "AMT", 1500m));
            MenuExecute(null, new DzMenuExecuteEventArgs("1001", 2024, MenuExecuteDbTypeEnum.WorkYear, "FA", "회계", "FA0101", "전표입력"));
            Console.WriteLine("edit cancelled={0}, up cancelled={1}, right cancelled={2}", edit.Cancel, up.Cancel, right.Cancel);
            return 0;
        }
    }
}
