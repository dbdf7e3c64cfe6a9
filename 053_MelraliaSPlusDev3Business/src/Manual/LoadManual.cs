/*
 * Opens a PDF manual chosen by a code that is read from the ECS database. The constructor fills a
 * fixed map from each code to a manual address. GetManual runs the query, looks up the code in the
 * map, and opens the address in one of two ways depending on the global "Platform" value.
 */
using System.Collections.Generic;
using Melralia.BravoVex.AppVirtualzation;
using Melralia.Fuzzy.Framework;
using Melralia.Interface.Business;
using Melralia.Interface.Data;
using Melralia.Interface.Business.DB;
namespace Melralia.SPlus.Dev3.Business.Manual
{
    public class LoadManual
    {
        IWorkspaceContext _context = null;
        Dictionary<string, string> _bankList = null;

        public LoadManual(IWorkspaceContext Context)
        {
            // Fields start as null, so on a new instance both checks pass and the constructor
            // always assigns.
            if (_context == null) _context = Context;
            if (_bankList == null)
            {
                // Keys are TY_GB values as strings; Add throws on duplicate keys, so each code may
                // appear once.
                _bankList = new Dictionary<string, string>();
                _bankList.Add("20", "http://link.manuals.example/link/new_message/iPlusCMSManual_020.pdf");
                _bankList.Add("88", "http://link.manuals.example/link/new_message/iPlusCMSManual_088.pdf");
                _bankList.Add("11", "http://link.manuals.example/link/new_message/iPlusCMSManual_011.pdf");
                _bankList.Add("81", "http://link.manuals.example/link/new_message/iPlusCMSManual_081.pdf");
                
            }
        }
        
      public void GetManual()
      {
          IDataResult dr = Query.ExecuteSelectCommand(_context, DatabaseTypeEnum.ECS, Queries.은행코드가져오기(), null);
          // Takes TY_GB from the first row only; with no rows, or a code missing
          // from the map, no manual is opened.
          if (dr.ResultDataSet.Tables.Count == 0 || dr.ResultDataSet.Tables[0].Rows.Count == 0) return;
          string _strTY =  dr.ResultDataSet.Tables[0].Rows[0]["TY_GB"].ToString();
          // The lookup is an exact string match: a TY_GB of "88" opens the _088 manual, but "088"
          // opens nothing.
          if (!_bankList.ContainsKey(_strTY)) return;

          // Exists is checked first so the indexer is only read when the key is present.
          if (FuzzyFramework.GlobalObjects.Exists("Platform") && FuzzyFramework.GlobalObjects["Platform"].ToString() == "2")
          {
              API.ExecuteUrl(_bankList[_strTY]);

          }
          else
          {
              // In every other case the address is passed as the argument to explorer.exe.
              System.Diagnostics.Process.Start("explorer.exe", _bankList[_strTY]);
          }
      }
     
    }
}
