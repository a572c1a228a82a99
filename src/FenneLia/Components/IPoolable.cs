/*
 * A contract for pooled objects: a used flag plus hooks for reuse and release.
 */
namespace FenneLia.Components
{
    public interface IPoolable
    {
        bool IsUsed { get; set; }
        void Reused();
        void Released();
    }
}
