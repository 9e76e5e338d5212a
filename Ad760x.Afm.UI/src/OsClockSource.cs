namespace Ad760x.Afm.UI
{
    /// <summary>
    /// Oversampling clock source. The values are the item indices of the OS clock combo boxes, in
    /// the order of CommonDictionaries.extint: Internal 0, External 1.
    /// </summary>
    public enum OsClockSource
    {
        Internal = 0,
        External = 1
    }
}
