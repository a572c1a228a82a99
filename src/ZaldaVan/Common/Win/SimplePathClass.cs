/*
 * Advances the subclass's path by time; nothing happens while path is null.
 */
using ZalmeNo.Path;

namespace ZaldaVan.Common.Win
{
    public abstract class SimplePathClass
    {
        protected CPath path;

        public void UpdateThis(float time)
        {
            path?.Update(time);
        }
    }
}
