/*
 * For objects that carry a settable integer index.
 */
namespace SolreTec.Common.Tools.Indexing
{
    public interface IIndexed
    {
        int Index { get; set; }
    }
}
