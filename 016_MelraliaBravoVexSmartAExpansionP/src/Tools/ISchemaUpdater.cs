/*
 * Declares seven void operations, each taking an untyped variable-length argument list, so any
 * argument checking falls to the implementing class.
 */
namespace Melralia.BravoVex.SmartA.ExpansionPack.Tools
{
    public interface ISchemaUpdater
    {
        void RunFuzzy3_종교인(params object[] args);
        void RunFuzzy3(params object[] args);
        void RunFuzzy2(params object[] args);
        void RunFuzzy1(params object[] args);
        void RunFuzzy4(params object[] args);
        void RunFuzzy(params object[] args);
        void RunFuzzyB(params object[] args);
    }
}
