/*
 * Lets a component rebind whenever its index is assigned: a positive old index is unbound first
 * and any nonzero new index is bound, so changing 2 to 3 unbinds, then binds.
 */
using ZalmeNo.Base;

namespace SolreTec.Common.Tools.Indexing
{
    public abstract class AIndexedBinder : MonoBehaviourLight, IIndexed
    {
        private int _index;
        
        public int Index
        {
            get => _index;
            set
            {
                if (_index > 0)
                    Unbind();
                
                _index = value;

                if (value != 0)
                    Bind();
            }
        }

        protected void OnDestroy() => Unbind();

        protected virtual void Bind() { }
        protected virtual void Unbind() { }
    }
}
