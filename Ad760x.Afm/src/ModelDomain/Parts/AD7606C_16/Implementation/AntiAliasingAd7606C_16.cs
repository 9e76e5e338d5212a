using Ad760x.Afm.ModelDomain.Parts.AD7606C_18.Implementation;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_16.Implementation
{
    /// <summary>
    /// Aliased tone and oversampling efficiency. The AD7606C-16 shares the AD7606C-18 sampling
    /// scheme, so the calculation is the same.
    /// </summary>
    class AntiAliasingAd7606C_16 : AntiAliasingAd7606C_18
    {
    }
}
