namespace Welririx.GIS
{
    public static class MapConstants
    {
        /// <summary>A query's field name that asks for every field.</summary>
        public const string AllFields = "*";
    }
}
