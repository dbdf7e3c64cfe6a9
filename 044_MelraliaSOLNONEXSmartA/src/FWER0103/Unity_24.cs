/*
 * Plain data holder: four public string fields and no behavior.
 */
namespace Melralia.SOLNONEX.SmartA.FWER0103
{
    class Unity_24
    {
        public string str_소득귀속년도;
        public string str_지급연도;
        public string str_세율;
        public string source;
    }
}
