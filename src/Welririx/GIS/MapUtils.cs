/*
 * Turns a caught exception into an error MapResult whose message reads "Exception in Load. "
 * followed by the exception's full ToString text.
 */
using System;

namespace Welririx.GIS
{
    public static class MapUtils
    {
        public static MapResult GetErrorResult(string method, Exception e)
        {
            return new MapResult(MapErrorCodes.GeneralException, MapResultSeverity.Error, GetExceptionString("Exception", method, e));
        }

        public static string GetExceptionString(string type, string method, Exception e)
        {
            return type + " in " + method + ". " + e;
        }
    }
}
