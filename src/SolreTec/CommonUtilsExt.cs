namespace SolreTec
{
    // int.Field(name) as SPReady/SWait/RocketGrab call it; CommonUtils.Field stays a plain static method
    // because RocketPlayer reaches it through `using static SolreTec.CommonUtils`, which hides extensions.
    public static class CommonUtilsExt
    {
        public static string Field(this int index, string field) => CommonUtils.Field(index, field);
    }
}
