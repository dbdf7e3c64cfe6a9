/*
 * Builds database file paths and shifts the year on a workspace context for a family of numbered
 * databases. Each public method first clones the incoming context and works only on that clone. It
 * optionally moves 년도 or 기수 by one, then asks CommonProcedure for the data server root and for an
 * existence check. The three DB_FULL_PATH overloads share one mapping. MASTER and BUBIN_M sit
 * directly under the root and COMPANY under the 회사 folder. GISU, YEAR, BUBIN and LOGISTICS sit
 * under a further 기수 or 년도 folder and are returned only when CheckDbExist reports true.
 */
using System;
using System.IO;
using Melralia.Interface.Business;
using Melralia.Fuzzy.Data.OleDb;
using Melralia.Interface.Data;

namespace CONTROL.DatabaseExt
{
	public static class DatabaseExt
	{
		/// <summary>
		/// 스키마 DB의 회계년도를 갱신한다
		/// </summary>
		public static void UPDATE_SCHEMA_YEAR(IWorkspaceContext wc, eYear Year)
		{
			// The year shift below is written to the object returned by wc.Clone(), not to wc. For
			// NEXT_YEAR or PREV_YEAR, 년도 must parse as an integer; otherwise Convert.ToInt32
			// throws, and with no catch here the exception reaches the caller.
			IWorkspaceContext curWC = wc.Clone();
            // A 년도 of "10" becomes "11" for NEXT_YEAR and "9" for PREV_YEAR, while CURRENT_YEAR
            // skips both branches and keeps "10".
            if (Year == eYear.NEXT_YEAR)
                curWC.Connection.년도 = Convert.ToString(Convert.ToInt32(curWC.Connection.년도) + 1);
            else if (Year == eYear.PREV_YEAR)
                curWC.Connection.년도 = Convert.ToString(Convert.ToInt32(curWC.Connection.년도) - 1);

            // The shifted 회사 and 년도 pair is checked as a YEAR database; when it does not exist the
            // method returns without using the connection at all.
            if (CommonProcedure.CheckDbExist(curWC, curWC.Connection.회사, curWC.Connection.년도, (int) eDB_TYPE.YEAR) == true)
            {
                // Runs a trivial query on the cloned connection carrying the shifted 년도, and the
                // result is discarded.
                DatabaseHelper.ExecuteSelectCommand(curWC.Connection, "SELECT 1", new object[0]);
            }
		}

		/// <summary>
		/// 해당 DB의 full path를 리턴한다
		/// </summary>
		public static string DB_FULL_PATH(IWorkspaceContext wc, eDB_TYPE DB_TYPE)
		{
            // Stays empty when DB_TYPE matches no branch, when an existence check fails, or when
            // any step throws, because the catch below swallows every exception; callers see the
            // same empty string in all of these cases.
            string strRet = string.Empty;

            try
            {
                IWorkspaceContext ctx = wc.Clone();

                // The extension is taken from the helper for this context, so every name such as
                // FUZZY2 gets whatever extension the context reports.
                string dbExtension = DatabaseHelper.GetDatabaseFileExtension(ctx);
                IDataServer dServer = CommonProcedure.GetDataServer(ctx);
                string dbRootPath = dServer.GetDatabaseRootPath();

                // MASTER and BUBIN_M, like COMPANY, are built without any existence check, so
                // their paths come back even if the file is absent.
                if (DB_TYPE == eDB_TYPE.MASTER)
                {
                    strRet = Path.Combine(dbRootPath, "FUZZY." + dbExtension);
                }
                else if (DB_TYPE == eDB_TYPE.COMPANY)
                {
                    strRet = Path.Combine(dbRootPath, ctx.Connection.회사, "FUZZY1." + dbExtension);
                }
                else if (DB_TYPE == eDB_TYPE.GISU)
                {
                    string gisu = ctx.Connection.기수;

                    // For root R, 회사 A and 기수 3 this yields R/A/3/FUZZY2.ext with the platform
                    // separator, but only if CheckDbExist returns true for that 기수 as a GISU
                    // database.
                    if (CommonProcedure.CheckDbExist(ctx, ctx.Connection.회사, gisu, (int) eDB_TYPE.GISU) == true)
                    {
                        strRet = Path.Combine(dbRootPath, ctx.Connection.회사, gisu, "FUZZY2." + dbExtension);
                    }
                }
                else if (DB_TYPE == eDB_TYPE.YEAR)
                {
                    string year = ctx.Connection.년도;

                    // YEAR is the one branch that uses 년도 as its folder; SWCOM and SYSTEM_DB have
                    // the same value as YEAR, so they also land here.
                    if (CommonProcedure.CheckDbExist(ctx, ctx.Connection.회사, year, (int) eDB_TYPE.YEAR) == true)
                    {
                        strRet = Path.Combine(dbRootPath, ctx.Connection.회사, year, "FUZZY3." + dbExtension);
                    }
                }
                else if (DB_TYPE == eDB_TYPE.BUBIN)
                {
                    string gisu = ctx.Connection.기수;

                    // BUBIN shares the 기수 folder with GISU but is checked under its own type and
                    // maps to FUZZY4, just as LOGISTICS maps to FUZZY6.
                    if (CommonProcedure.CheckDbExist(ctx, ctx.Connection.회사, gisu, (int) eDB_TYPE.BUBIN) == true)
                    {
                        strRet = Path.Combine(dbRootPath, ctx.Connection.회사, gisu, "FUZZY4." + dbExtension);
                    }
                }
                else if (DB_TYPE == eDB_TYPE.BUBIN_M)
                {
                    strRet = Path.Combine(dbRootPath, "FUZZYB." + dbExtension);
                }
                else if (DB_TYPE == eDB_TYPE.LOGISTICS)
                {
                    string gisu = ctx.Connection.기수;

                    if (CommonProcedure.CheckDbExist(ctx, ctx.Connection.회사, gisu, (int) eDB_TYPE.LOGISTICS) == true)
                    {
                        strRet = Path.Combine(dbRootPath, ctx.Connection.회사, gisu, "FUZZY6." + dbExtension);
                    }
                }
            }
            catch { }

            return strRet;
		}
		/// <summary>
		/// 해당 DB의 full path를 리턴한다
		/// </summary>
		public static string DB_FULL_PATH(IWorkspaceContext wc, eDB_TYPE DB_TYPE, eYear Year)
		{
            string strRet = string.Empty;

            try
            {
                // Same mapping as the two-argument overload, except that 년도 on the clone is
                // shifted before the data server and any path are resolved.
                IWorkspaceContext ctx = wc.Clone();

                string dbExtension = DatabaseHelper.GetDatabaseFileExtension(ctx);

                // The shift must come before GetDataServer and CheckDbExist so both see the
                // shifted context. A non-numeric 년도 throws here, and the catch turns that into an
                // empty result.
                if (Year == eYear.NEXT_YEAR)
                    ctx.Connection.년도 = Convert.ToString(Convert.ToInt32(ctx.Connection.년도) + 1);
                else if (Year == eYear.PREV_YEAR)
                    ctx.Connection.년도 = Convert.ToString(Convert.ToInt32(ctx.Connection.년도) - 1);

                IDataServer dServer = CommonProcedure.GetDataServer(ctx);
                string dbRootPath = dServer.GetDatabaseRootPath();

                if (DB_TYPE == eDB_TYPE.MASTER)
                {
                    strRet = Path.Combine(dbRootPath, "FUZZY." + dbExtension);
                }
                else if (DB_TYPE == eDB_TYPE.COMPANY)
                {
                    strRet = Path.Combine(dbRootPath, ctx.Connection.회사, "FUZZY1." + dbExtension);
                }
                else if (DB_TYPE == eDB_TYPE.GISU)
                {
                    string gisu = ctx.Connection.기수;

                    if (CommonProcedure.CheckDbExist(ctx, ctx.Connection.회사, gisu, (int) eDB_TYPE.GISU) == true)
                    {
                        strRet = Path.Combine(dbRootPath, ctx.Connection.회사, gisu, "FUZZY2." + dbExtension);
                    }
                }
                else if (DB_TYPE == eDB_TYPE.YEAR)
                {
                    // Only this branch reads 년도 directly. With 년도 "10" and PREV_YEAR it returns
                    // the path under folder "9" if that year database exists.
                    string year = ctx.Connection.년도;

                    if (CommonProcedure.CheckDbExist(ctx, ctx.Connection.회사, year, (int) eDB_TYPE.YEAR) == true)
                    {
                        strRet = Path.Combine(dbRootPath, ctx.Connection.회사, year, "FUZZY3." + dbExtension);
                    }
                }
                else if (DB_TYPE == eDB_TYPE.BUBIN)
                {
                    string gisu = ctx.Connection.기수;

                    if (CommonProcedure.CheckDbExist(ctx, ctx.Connection.회사, gisu, (int) eDB_TYPE.BUBIN) == true)
                    {
                        strRet = Path.Combine(dbRootPath, ctx.Connection.회사, gisu, "FUZZY4." + dbExtension);
                    }
                }
                else if (DB_TYPE == eDB_TYPE.BUBIN_M)
                {
                    strRet = Path.Combine(dbRootPath, "FUZZYB." + dbExtension);
                }
                else if (DB_TYPE == eDB_TYPE.LOGISTICS)
                {
                    string gisu = ctx.Connection.기수;

                    if (CommonProcedure.CheckDbExist(ctx, ctx.Connection.회사, gisu, (int) eDB_TYPE.LOGISTICS) == true)
                    {
                        strRet = Path.Combine(dbRootPath, ctx.Connection.회사, gisu, "FUZZY6." + dbExtension);
                    }
                }
            }
            catch { }

            return strRet;
		}
		/// <summary>
		/// 해당 DB의 full path를 리턴한다
		/// </summary>
		public static string DB_FULL_PATH(IWorkspaceContext wc, eDB_TYPE DB_TYPE, eGisu Gisu)
		{
            string strRet = string.Empty;

            try
            {
                IWorkspaceContext ctx = wc.Clone();

                string dbExtension = DatabaseHelper.GetDatabaseFileExtension(ctx);

                // 기수 "3" becomes "4" for NEXT_GISU and "2" for PREV_GISU; a non-numeric 기수 throws
                // and the method returns an empty string.
                if (Gisu == eGisu.NEXT_GISU)
                    ctx.Connection.기수 = Convert.ToString(Convert.ToInt32(ctx.Connection.기수) + 1);
                else if (Gisu == eGisu.PREV_GISU)
                    ctx.Connection.기수 = Convert.ToString(Convert.ToInt32(ctx.Connection.기수) - 1);

                IDataServer dServer = CommonProcedure.GetDataServer(ctx);
                string dbRootPath = dServer.GetDatabaseRootPath();

                if (DB_TYPE == eDB_TYPE.MASTER)
                {
                    strRet = Path.Combine(dbRootPath, "FUZZY." + dbExtension);
                }
                else if (DB_TYPE == eDB_TYPE.COMPANY)
                {
                    strRet = Path.Combine(dbRootPath, ctx.Connection.회사, "FUZZY1." + dbExtension);
                }
                else if (DB_TYPE == eDB_TYPE.GISU)
                {
                    // GISU, BUBIN and LOGISTICS use the shifted 기수 as their folder, whereas YEAR
                    // still uses the unshifted 년도.
                    string gisu = ctx.Connection.기수;

                    if (CommonProcedure.CheckDbExist(ctx, ctx.Connection.회사, gisu, (int) eDB_TYPE.GISU) == true)
                    {
                        strRet = Path.Combine(dbRootPath, ctx.Connection.회사, gisu, "FUZZY2." + dbExtension);
                    }
                }
                else if (DB_TYPE == eDB_TYPE.YEAR)
                {
                    string year = ctx.Connection.년도;

                    if (CommonProcedure.CheckDbExist(ctx, ctx.Connection.회사, year, (int) eDB_TYPE.YEAR) == true)
                    {
                        strRet = Path.Combine(dbRootPath, ctx.Connection.회사, year, "FUZZY3." + dbExtension);
                    }
                }
                else if (DB_TYPE == eDB_TYPE.BUBIN)
                {
                    string gisu = ctx.Connection.기수;

                    if (CommonProcedure.CheckDbExist(ctx, ctx.Connection.회사, gisu, (int) eDB_TYPE.BUBIN) == true)
                    {
                        strRet = Path.Combine(dbRootPath, ctx.Connection.회사, gisu, "FUZZY4." + dbExtension);
                    }
                }
                else if (DB_TYPE == eDB_TYPE.BUBIN_M)
                {
                    strRet = Path.Combine(dbRootPath, "FUZZYB." + dbExtension);
                }
                else if (DB_TYPE == eDB_TYPE.LOGISTICS)
                {
                    string gisu = ctx.Connection.기수;

                    if (CommonProcedure.CheckDbExist(ctx, ctx.Connection.회사, gisu, (int) eDB_TYPE.LOGISTICS) == true)
                    {
                        strRet = Path.Combine(dbRootPath, ctx.Connection.회사, gisu, "FUZZY6." + dbExtension);
                    }
                }
            }
            catch { }

            return strRet;
		}

		/// <summary>
		/// Each member is cast to int when passed to CheckDbExist, so renumbering changes the value
		/// that call receives.
		/// </summary>
		public enum eDB_TYPE : int
		{
			MASTER = 0,
			COMPANY = 1,
			GISU = 2,
			YEAR = 3,
			BUBIN = 4,
			BUBIN_M = 5,
			LOGISTICS = 6,
			// The names 003 asks for: the year database of the company.
			SWCOM = YEAR,
			/// <summary>
			/// Being equal to YEAR (3), SWCOM and SYSTEM_DB cannot be told apart from YEAR by any
			/// comparison in the branches above.
			/// </summary>
			SYSTEM_DB = YEAR,
		}

		/// <summary>
		/// CURRENT_GISU, like any value other than the first two, leaves 기수 unchanged in the third
		/// overload.
		/// </summary>
		public enum eGisu : int
		{
			NEXT_GISU = 0,
			PREV_GISU = 1,
			CURRENT_GISU = 2,
		}

		public enum eYear : int
		{
			NEXT_YEAR = 0,
			PREV_YEAR = 1,
			CURRENT_YEAR = 2,
			/// <summary>
			/// BEFOR and PREVIOUS_YEAR equal PREV_YEAR (1) and AFTER equals NEXT_YEAR (0), so they
			/// take the same branches in every year shift.
			/// </summary>
			BEFOR = PREV_YEAR,
			PREVIOUS_YEAR = PREV_YEAR,
			AFTER = NEXT_YEAR,
		}
	}
}
