namespace SPMS2CRS
{
    // Helpers for writing SQL conditions.
    [System.Serializable]
    public static class SdlDB
    {
        public static string SQLBoolean(bool pValue)
        {
            return pValue ? "true" : "false";
        }
    }
}
