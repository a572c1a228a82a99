/*
 * Host platform kinds; Undefined is 0, so an unset value reads as Undefined.
 */
namespace SolreTec.Common.SystemSrc
{
    public enum ESystemType
    {
        Undefined,
        Win,
        Mac,
        Lin,
        Android,
        Ios,
        N200,
    }
}
