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
        AD7606B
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

    public enum Config
    {
        ConfigA,
        ConfigB
    }
}
