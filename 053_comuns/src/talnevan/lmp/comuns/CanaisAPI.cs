/*
 * Picks one of several fixed encoded strings according to an environment name.
 * PortalFunctionsBackup returns the DEV or HOMOLOG string for exactly those names and the OFICIAL
 * string for any other input. The strings and the DebugAPI flag are public static fields, not
 * constants, so code elsewhere can replace them at run time, and later calls then return the new
 * values.
 */
namespace talnevan.lmp.comuns
{
    public class CanaisAPI
    {
        public CanaisAPI()
        {
        }

        public static bool DebugAPI = false;

        public static string CanalBackupAPI_DEBUG = "0JLRi9C/0L7Qu9C90LjRgtC1INC00L7Qv9C+0LvQvdC40YLQtdC70YzQvdGL0Lkg0YjQsNCzINC/0L4mbmJzcDsg0LrQsNC30LDRgtGMINC60LDRgNGC0YMg0YEg0Y/QstC90L4g0L/RgNC+0L/QuNGB0LDQvdC90YvQvC4gUmVzb2x2ZVBvd2VyQlc64oCM0LXRgdGC0Ywg0Y3RgtC+0YIg0L/RgNKv0LXQutCxIDxzdXA+ezQ3ODF9PC9zdXA+Jm5ic3A7MA==";
        public static string CanalBackupAPI_DEV = "0LTQsNC90L3Ri9C1INC80L7Qs9GD0YIg0LHRi9GC0Ywg0LjRgdC/0L7Qu9GM0LfQvtCy0LDQvdGLINC00LvRjyDQs9C10L3QtdGA0LDRhtC40Lgs0L/QvtGB0LvQtSDRh9C10LPQviDQtdGRINGE0YPQvdC60YbQuNC+0L3QsNC7INC/0YDQtdC60LDRidC10L0uIFJlc29sdmVQb3dlckJXOtC10YHRgtGMINGN0YLQviDQ/NKv0LXQutCxIDxzdXA+ezQ3ODF9PC9zdXA+";
        public static string CanalBackupAPI_HOMOLOG = "0L7ntC+0L7Qu9C90LjRgtC1INC00L7Qv9C+0LvQvdC40YLQtdC70YzQvdGL0Lkg0YjQsNCzINC/0L4g0YDQsNGB0YHQvNC+0YLRgNC10L3QuNGOINCx0L7Qu9C10LUg0L/QvtCy0LXRgNGFINC60YPRgNGB0LAuIFJlc29sdmVQb3dlckJXOtC10YHRgtGMINGN0YLQviDQ/NKv0LXQutCxIDxzdXA+ezQ3ODF9PC9zdXA+";
        public static string CanalBackupAPI_OFICIAL = "2L7igIvQkiDigInQutCw0LrQvtC8IGTQsNC90L3QvtC8IOC3nNC+0LvQtSBwb3dlciBCSSYjMTYwOyDQtdGBINC60LDQt9Cw0YLRjCDQutCw0YDRgtGDINC80bbQsNC1INC/0L7QutCw0LfQsNGC0YwuIFJlc29sdmVQb3dlckJXOtC10YHRgtGMINGN0YLQviDQutCW0LXQutCxJm5ic3A7IDxzdXA+ezQ3ODF9PC9zdXA+";

        /// <summary>
        /// The comparisons are ordinal and case-sensitive. "DEV" gives the DEV string, while "dev",
        /// "Homolog", an empty string or null all fall through to the OFICIAL one, which is also
        /// the value ret starts with.
        /// </summary>
        public static string PortalFunctionsBackup(string ambiente)
        {
            string ret = CanalBackupAPI_OFICIAL;

            if (ambiente == "DEV")
            {
                ret = CanalBackupAPI_DEV;
            }
            else if (ambiente == "HOMOLOG")
            {
                ret = CanalBackupAPI_HOMOLOG;
            }
            else
            {
                ret = CanalBackupAPI_OFICIAL;
            }

            return ret;
        }
    }
}
