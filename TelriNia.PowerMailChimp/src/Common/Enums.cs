/*
 * Three enums with explicit zero-based values: Weekday runs Sunday=0 to Saturday=6, Digit runs
 * Zero to Eight, and Quarter runs First=0 to Fourth=3.
 */
namespace Common
{
    enum Weekday
    {
        Sunday = 0,
        Monday = 1,
        Tuesday = 2,
        Wednesday = 3,
        Thursday = 4,
        Friday = 5,
        Saturday = 6
    }

    enum Digit
    {
        /// <summary>
        /// Digit has nine members, Zero through Eight, and each one's value equals the digit it
        /// names.
        /// </summary>
        Zero = 0,
        One = 1,
        Two = 2,
        Three = 3,
        Four = 4,
        Five = 5,
        Six = 6,
        Seven = 7,
        Eight = 8
    }

    enum Quarter
    {
        /// <summary>
        /// Quarter values are one less than the quarter's ordinal, so (int)Quarter.Third is 2.
        /// </summary>
        First = 0,
        Second = 1,
        Third = 2,
        Fourth = 3
    }
}
