/*
 * Base for a player that receives the local file path of an ad movie, or null when there is none.
 */
using ZalmeNo.Base;

namespace SolreTec.Common.GameComponents.MovieBanner
{
    public abstract class AMoviePlayer : MonoBehaviourLight
    {
        public abstract void SetMoviePath(string path);
    }
}
