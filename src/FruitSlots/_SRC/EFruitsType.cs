namespace FruitSlots._SRC
{
    // The value is the bet/sector Symbol of the protocol (SPBetReadyFruit sends sector - 1: Cherry 0 .. Bar 7,
    // as LocalServerFruitSlot's sector table pays them); Reels' table adds 8 and 9 for the two lucky sectors.
    public enum EFruitsType
    {
        Cherry = 0,
        Orange = 1,
        Banana = 2,
        Bell = 3,
        Watermelon = 4,
        Grapes = 5,
        Triple = 6,
        Bar = 7,
        LuckyBlue = 8,
        LuckyPurple = 9,
    }
}
