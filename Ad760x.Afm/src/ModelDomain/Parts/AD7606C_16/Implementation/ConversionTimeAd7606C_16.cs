using Ad760x.Afm.ModelDomain.Parts.AD7606C_18.Implementation;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_16.Implementation
{
    /// <summary>
    /// Conversion time in seconds. The AD7606C-16 shares the AD7606C-18 timing: a fixed 550 ns part
    /// plus oversampling and phase delay steps.
    /// </summary>
    class ConversionTimeAd7606C_16 : ConversionTimeAd7606C_18
    {
    }
}
