/*
 * Plain data record holding a sector's Index, Symbol and Multi integer values.
 */
using System;
using FruitSlots._SRC.Data;
using ZalmeNo.Serialization;

namespace FruitSlots.LocalServer
{
    public class FruitSlotSector
    {
        public int Index;
        public int Symbol;
        public int Multi;
    }
}
