/*
 * Keeps a reusable list of prefab instances and uses each item's active flag as its in-use marker.
 * Awake builds sizeStart visible instances, then hides them all after a short delay. GetItem hands
 * out the first inactive item or grows the pool when none is free. ResetPool returns every item by
 * deactivating it.
 */
using System.Collections.Generic;
using System.Linq;
using ZalmeNo.Base;
using UnityEngine;

public abstract class ObjectPool<T> : MonoBehaviourLight where T : MonoBehaviour
{
    #region Public Fields

    public T         prefab;
    public int       sizeStart;
    public Transform parent;

    #endregion

    #region Private/Protected Fields

    private List<T> _items = new List<T>();

    #endregion

    #region Unity Methods

    private void Awake()
    {
        Init();
        OnDelay(StartThis, 0.05f);
    }

    #endregion

    #region Private/Protected Methods

    protected void Init()
    {
        _items = new List<T>();

        for (int i = 0; i < sizeStart; i++)
        {
            CreateNewItem();
        }
    }

    protected void StartThis()
    {
        _items.ForEach(t => t.gameObject.SetActive(false));
    }

    #endregion

    private T CreateNewItem()
    {
        var item = Instantiate(prefab, parent);
        item.gameObject.SetActive(true);
        _items.Add(item);
        return item;
    }

    #region Public Methods

    public T GetItem()
    {
        var item = _items.FirstOrDefault(i => !i.gameObject.activeSelf);
        // The object cast compares against a real null reference and skips Unity's overridden
        // equality for destroyed objects.
        if ((object)item == null)
        {
            item = CreateNewItem();
        }

        item.gameObject.SetActive(true);
        return item;
    }

    public int CountActive()
    {
        return _items.Count(t => t.gameObject.activeSelf);
    }

    public void ResetPool()
    {
        _items.ForEach(t => t.gameObject.SetActive(false));
    }

    public List<T> GetListAll()
    {
        // Returns the live internal list, so changes made by callers alter the pool itself.
        return _items;
    }

    #endregion
}
