namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_16.Implementation
{
    using AD7606C_18.Implementation;

    /// <summary>
    /// Implementation for crc: the AD7606C-18 bit-level calculation on 16-bit serial words (24 bits
    /// with status) and 16-bit parallel words (32 bits with status), with the AD7606C-16 interface
    /// check words. Without status, the parallel check words are the serial ones.
    /// </summary>
    internal class CrcAd7606C_16 : CrcAd7606C_18
    {
        /// <summary>
        /// The width list and the check-word list line up by position, in the order serial without
        /// status, serial with status, parallel without status, parallel with status. Each
        /// check-word set holds eight values indexed by channel 0 to 7. Reordering either list or a
        /// set changes which word a channel is checked against.
        /// </summary>
        public CrcAd7606C_16()
            : base(
                new[] { 16, 24, 16, 32 },
                new[]
                {
                    new[] { ConstantsAd7606C_16.crcInterfaceCheckChannel0StatusOff, ConstantsAd7606C_16.crcInterfaceCheckChannel1StatusOff, ConstantsAd7606C_16.crcInterfaceCheckChannel2StatusOff, ConstantsAd7606C_16.crcInterfaceCheckChannel3StatusOff, ConstantsAd7606C_16.crcInterfaceCheckChannel4StatusOff, ConstantsAd7606C_16.crcInterfaceCheckChannel5StatusOff, ConstantsAd7606C_16.crcInterfaceCheckChannel6StatusOff, ConstantsAd7606C_16.crcInterfaceCheckChannel7StatusOff },
                    new[] { ConstantsAd7606C_16.crcInterfaceCheckChannel0StatusOn, ConstantsAd7606C_16.crcInterfaceCheckChannel1StatusOn, ConstantsAd7606C_16.crcInterfaceCheckChannel2StatusOn, ConstantsAd7606C_16.crcInterfaceCheckChannel3StatusOn, ConstantsAd7606C_16.crcInterfaceCheckChannel4StatusOn, ConstantsAd7606C_16.crcInterfaceCheckChannel5StatusOn, ConstantsAd7606C_16.crcInterfaceCheckChannel6StatusOn, ConstantsAd7606C_16.crcInterfaceCheckChannel7StatusOn },
                    new[] { ConstantsAd7606C_16.crcInterfaceCheckChannel0StatusOff, ConstantsAd7606C_16.crcInterfaceCheckChannel1StatusOff, ConstantsAd7606C_16.crcInterfaceCheckChannel2StatusOff, ConstantsAd7606C_16.crcInterfaceCheckChannel3StatusOff, ConstantsAd7606C_16.crcInterfaceCheckChannel4StatusOff, ConstantsAd7606C_16.crcInterfaceCheckChannel5StatusOff, ConstantsAd7606C_16.crcInterfaceCheckChannel6StatusOff, ConstantsAd7606C_16.crcInterfaceCheckChannel7StatusOff },
                    new[] { ConstantsAd7606C_16.crcParallelInterfaceCheckChannel0StatusOn, ConstantsAd7606C_16.crcParallelInterfaceCheckChannel1StatusOn, ConstantsAd7606C_16.crcParallelInterfaceCheckChannel2StatusOn, ConstantsAd7606C_16.crcParallelInterfaceCheckChannel3StatusOn, ConstantsAd7606C_16.crcParallelInterfaceCheckChannel4StatusOn, ConstantsAd7606C_16.crcParallelInterfaceCheckChannel5StatusOn, ConstantsAd7606C_16.crcParallelInterfaceCheckChannel6StatusOn, ConstantsAd7606C_16.crcParallelInterfaceCheckChannel7StatusOn }
                })
        {
        }
    }
}
