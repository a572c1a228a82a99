/*
 * Describes one wheel sector: its position, symbol code and payout multiplier.
 */
namespace FruitSlots.LocalServer
{
    public class FruitSlotSector
    {
        public int Index;
        public long Symbol;
        public long Multi;
    }
}
