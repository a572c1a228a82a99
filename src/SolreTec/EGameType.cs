/*
 * Game kinds; Unknown is 0, and the games follow from 1.
 */
namespace SolreTec
{
    public enum EGameType
    {
        Unknown = 0,
        Rocket,
        FruitsSlot,
    }
}
