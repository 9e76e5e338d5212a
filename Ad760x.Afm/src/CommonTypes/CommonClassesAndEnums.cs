namespace Ad760x.Afm.CommonTypes
{
    /// <summary>
    /// Input range kinds; the model code defines their meaning.
    /// </summary>
    public enum RangeType
    {
        SEB,
        SEU,
        DIFF,
        ARB,
        ARB_UN
    }

    /// <summary>
    /// Enum order differs from the CommonDictionaries.parts values, and there is no AD4858 member.
    /// </summary>
    public enum Parts
    {
        AD7606,
        AD7606B,
        AD7606C_16,
        AD7606C_18,
        AD7608,
        AD7609
    }

    public enum PartsWithRegisterMap
    {
        AD7606C_18,
        AD7606C_16,
        AD7606B,
        AD4858
    }

    public enum CrcInterface
    {
        Parallel,
        Serial
    }

    /// <summary>
    /// Values equal the actual line counts, unlike the crcNumberDout indices.
    /// </summary>
    public enum CrcNumberOfDoutLines
    {
        One = 1,
        Two = 2,
        Four = 4,
        Eight = 8
    }

    /// <summary>
    /// RC filter orders as the AD7606C-18 step response numbers them: 0 no RC, 1 single RC, 2 double RC.
    /// </summary>
    public enum FilterOrder
    {
        IdealFilter,
        FirstOrder,
        SecondOrder
    }

    /// <summary>
    /// The same RC filter orders as the AD7606C-16 DC calculation and validator number them, compared with int.
    /// </summary>
    public static class FilterOrders
    {
        public const int FirstOrder = 0;
        public const int SecondOrder = 1;
        public const int ThirdOrder = 2;
    }

    public enum Config
    {
        ConfigA,
        ConfigB
    }
}
