/*
 * Base input state for a player's fruit selection that keeps a list of selectable sector ids and a
 * cursor index into that list. Select wraps the index, maps it to a sector id and writes it to
 * SelectSector, which is held by the base state. MoveScroll allows one step per 200 ms, passes the
 * step through NewSelectIndexHandle so subclasses can reshape it, and plays a button sound.
 * SetNewSelectableArray swaps the list and keeps the cursor on the same sector when both lists
 * contain it.
 */
using System;
using System.Linq;
using SolreTec.Common.Device;
using ZalmeNo.Utils;

namespace FruitSlots._SRC.FSM_PlayerFruit
{
    public abstract class ASPBaseFruitInput : AStatePlayerBaseFruit
    {
        protected int CurrentSector;
        protected int CurrentSelectIndex;
        protected int[] SelectableSectors = Array.Empty<int>();

        private DateTime _lastInput = DateTime.Now;

        public ASPBaseFruitInput(int playerIndex) : base(playerIndex)
        {
        }

        /// <summary>
        /// Unless hard is set, choosing the index that is already current does nothing, so
        /// SelectSector is not rewritten.
        /// </summary>
        protected virtual void Select(int index, bool hard = false)
        {
            if (index == CurrentSelectIndex && !hard)
                return;

            // Wraps by one step only: with 4 sectors, index 4 becomes 0 and -1 becomes 3, while an
            // overshoot such as 6 also resets to 0 rather than to 2.
            CurrentSelectIndex = index >= SelectableSectors.Length
                ? 0 : index < 0
                    ? SelectableSectors.Length - 1
                    : index;

            CurrentSector = CurrentSelectIndex >= SelectableSectors.Length
                ? -1
                : SelectableSectors[CurrentSelectIndex];

            SelectSector = CurrentSector;
        }

        protected void SelectBySector(int sector, int def = 0, bool hard = false)
        {
            Select(GetIndexBySector(sector, def), hard);
        }

        protected void SetActiveToSelected(int selected)
        {
            // Activates only positive sector ids that are selectable and not yet active.
            if (selected > 0 && !ActiveSectors.Contains(selected) && SelectableSectors.Contains(selected))
            {
                ChangeSectorActive(selected, true);
            }
        }

        protected int GetIndexBySector(int sector, int def = 0)
        {
            // Falls back to def when the sector is not in the list; for example, sector 9 with
            // list {2,5} gives 0.
            return !SelectableSectors.Contains(sector)
                ? def
                : SelectableSectors.IndexOf(sector);
        }

        protected bool CheckAvailableInput(float mls = 200)
        {
            // Returns true once at least mls milliseconds have passed since the last recorded
            // input, measured on local wall-clock time.
            return DateTime.Now.Subtract(_lastInput).TotalMilliseconds >= mls;
        }

        protected void SetInputTime()
        {
            _lastInput = DateTime.Now;
        }

        protected bool MoveScroll(ECustomInputCode key, bool value)
        {
            // Acts only on a false value and only after 200 ms have passed. Any other key returns
            // false without touching the timestamp.
            if (value || !CheckAvailableInput(200))
                return false;

            if (key == ECustomInputCode.ScrollMoveDown)
            {
                _lastInput = DateTime.Now;
                Select(NewSelectIndexHandle(CurrentSelectIndex + 1), false);
                Model.EventManager.Invoke("OnSoundManagerPlay", "btn_any");
                return true;
            }

            if (key != ECustomInputCode.ScrollMoveUp)
                return false;

            _lastInput = DateTime.Now;
            Select(NewSelectIndexHandle(CurrentSelectIndex - 1), false);
            Model.EventManager.Invoke("OnSoundManagerPlay", "btn_any");
            return true;
        }

        protected void SetNewSelectableArray(int[] array)
        {
            // When the current sector is in both lists, its index is re-pointed; for example,
            // sector 5 at index 1 of {2,5} moves to index 0 of {5,7}. Otherwise the old index is
            // kept as it is.
            if (SelectableSectors.Contains(CurrentSector) && array.Contains(CurrentSector))
            {
                CurrentSelectIndex = array.IndexOf(CurrentSector);
            }

            SelectableSectors = array;
        }

        /// <summary>
        /// Hook that lets a subclass alter the next index before Select wraps it; the base version
        /// returns it unchanged.
        /// </summary>
        protected virtual int NewSelectIndexHandle(int next)
        {
            return next;
        }
    }
}
