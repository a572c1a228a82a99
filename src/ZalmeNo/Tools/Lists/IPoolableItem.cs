/*
 * Views kept by the list pools: a pooled item shows one data entry; a linked item also keeps its
 * entry, matches entries and moves through its IMoveableModule.
 */
using UnityEngine;

namespace ZalmeNo.Tools.Lists
{
    public interface IPoolableItem<T>
    {
        GameObject GameObject { get; }
        void SetData(T data, int index);
    }

    public interface IPoolableLinkedItem<T> : IPoolableItem<T>
    {
        T Data { get; set; }
        bool Linked { get; set; }
        IMoveableModule Moveable { get; }
        bool EqualsItem(T data);
    }

    public interface IMoveableModule
    {
        void MoveTo(Vector3 pos, bool hard, int index);
    }
}
