namespace FruitSlots._SRC
{
    // The value is the fruit's number in Reels' sector table; the protocol's Symbol is another numbering
    // (AStatePlayerBaseFruit maps Cherry..Bar to sectors 1..8, Symbol = sector - 1). 8 and 9 are the lucky sectors.
    public enum EFruitsType
    {
        Triple = 0,
        Banana = 1,
        Bar = 2,
        Cherry = 3,
        Grapes = 4,
        Orange = 5,
        Watermelon = 6,
        Bell = 7,
        LuckyBlue = 8,
        LuckyPurple = 9,
    }
}
