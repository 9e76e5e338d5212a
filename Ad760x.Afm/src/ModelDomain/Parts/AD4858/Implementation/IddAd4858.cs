/*
 * Estimates six supply currents (Vcc, Vee, Vio, Vdd, Vddh, Vddl) for one converter configuration.
 * The cycle time is derived from CnvstFrequency. Each cycle is split into a fixed conversion time
 * and the time that remains, and in nap mode that remainder is capped by a fixed wake window. For
 * each supply, a 12-term vector of time fractions and supply-voltage terms is built, and its dot
 * product with that supply's column of ConstantsAd4858.iddData gives the current. Adjustments for
 * ShdrModeOn and OversamplingRatio are applied last. Each call overwrites the input and output
 * fields and returns a new IddOutputs.
 */
using Ad760x.Afm.DataTransferObjects;

using Ad760x.Afm.DataTransferObjects.FunctionOutputs;

using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.AD4858.Implementation
{
    /// <summary>
    /// Class that imlements IIDD interface and calculate different Iddq current
    /// </summary>
    internal class IddAd4858 : IIdd
    {
        /// <summary>
        /// The input data
        /// </summary>
        private ConfigInputs input;

        /// <summary>
        /// The calculation results.
        /// </summary>
        private IddOutputs output;

        /// <summary>
        /// Calculates the behavior based on the ConfigInputs data members.
        /// </summary>
        public IddOutputs Calculate(ConfigInputs _configInputs, double _conversionTime)
        {
            // Each call replaces the stored inputs, so the instance only ever holds the most
            // recent call's inputs and results.
            input = _configInputs;

            double cycleTime;
            // Every six-slot array is indexed in supply order Vcc, Vee, Vio, Vdd, Vddh, Vddl,
            // which matches iddData columns 0 to 5 in the summation loop.
            double[] tconv = new double[6];
            double[] taqs = new double[6];
            double[] twake = new double[6];

            double[] taqsLdo = new double[6];
            double[] taqsBuff = new double[6];

            // Each supply gets twelve terms, and term i is weighted by row i of iddData.
            double[] tddnlVcc = new double[12];
            double[] tddnlVee = new double[12];
            double[] tddnlVio = new double[12];
            double[] tddnlVdd = new double[12];
            double[] tddnlVddh = new double[12];
            double[] tddnlVddl = new double[12];

            output = new IddOutputs();

            // A CnvstFrequency of zero gives positive infinity here rather than an exception,
            // which drives every tconv/cycleTime term below to zero.
            cycleTime = 1.0 / input.CnvstFrequency;

            // Vcc and Vee use the 449.5e-9 conversion time, and the other four supplies use
            // 670e-9.
            tconv[0] = 449.5e-9;
            tconv[1] = tconv[0];
            tconv[5] = tconv[4] = tconv[3] = tconv[2] = 670e-9;

            // In nap mode the LDO time is the cycle minus the conversion time minus a fixed
            // 750e-9, clamped at zero; at 1 MHz that is 1e-6 - 449.5e-9 - 750e-9 < 0, so 0, and at
            // 500 kHz it is 2e-6 - 449.5e-9 - 750e-9 = 800.5e-9.
            if (input.NapMode)
            {
                taqsLdo[0] = cycleTime - tconv[0] - 750e-9;
                if (taqsLdo[0] < 0)
                    taqsLdo[0] = 0;

                taqsLdo[1] = taqsLdo[0];
                taqsLdo[2] = cycleTime - tconv[2] - 750e-9;

                if (taqsLdo[2] < 0)
                    taqsLdo[2] = 0;

                taqsLdo[5] = taqsLdo[4] = taqsLdo[3] = taqsLdo[2];
            }
            else
            {
                // New double arrays already hold zeros, so outside nap mode these assignments
                // leave every LDO time at zero.
                taqsLdo[0] = 0;
                taqsLdo[1] = taqsLdo[0];
                taqsLdo[3] = taqsLdo[2] = 0;

                taqsLdo[5] = taqsLdo[4] = taqsLdo[3] = taqsLdo[2];
            }

            // The remaining time per cycle is not clamped here, so it goes negative when cycleTime
            // is shorter than the conversion time.
            taqs[0] = cycleTime - tconv[0] ;
            taqs[1] = taqs[0];
            taqs[2] = cycleTime - tconv[2] ;
            taqs[5] = taqs[4] = taqs[3] = taqs[2];

            // Exactly one of the buffer and wake parts is kept, and taqs is then overwritten with
            // it: non-nap keeps the full remainder, while nap keeps at most 750e-9 (1 MHz:
            // 550.5e-9 stays; 500 kHz: 1550.5e-9 becomes 750e-9). The cap is only an upper bound,
            // so a negative remainder passes through.
            for (int i = 0; i <= 5; i++)
            {
                taqsBuff[i] = input.NapMode ? 0 : taqs[i];
                twake[i] = input.NapMode ? taqs[i] : 0;

                if (twake[i] > 750e-9)
                    twake[i] = 750e-9;

                taqs[i] = taqsBuff[i] + twake[i];
            }

            // Flags become 0 or 1 so that multiplying by them switches a term on or off without
            // branching.
            int iLdo = input.UseLdo ? 1 : 0;
            int iNap = input.NapMode ? 1 : 0;

            // Term layout: 0 is LDO time, 1 is remaining time, and 2 is conversion time only in
            // nap mode, each scaled by SamplingFrequency. Terms 3 to 11 are the conversion duty
            // cycle tconv/cycleTime times supply voltages, their products and squares, with the
            // Vddh term active only with the LDO and the Vddl term only without it.
            tddnlVcc[0] = taqsLdo[0] * input.SamplingFrequency;
            tddnlVcc[1] = taqs[0] *input.SamplingFrequency;
            tddnlVcc[2] = tconv[0] *input.SamplingFrequency * iNap;
            tddnlVcc[3] = tconv[0] *input.SupplyVcc / cycleTime;
            tddnlVcc[4] = tconv[0] *input.SupplyVee / cycleTime;
            tddnlVcc[5] = tconv[0] *input.SupplyVcc * input.SupplyVee / cycleTime;
            tddnlVcc[6] = tconv[0] *input.SupplyVcc * input.SupplyVcc / cycleTime;
            tddnlVcc[7] = tconv[0] *input.SupplyVee * input.SupplyVee / cycleTime;
            tddnlVcc[8] = tconv[0] *input.SupplyVio / cycleTime;
            tddnlVcc[9] = tconv[0] *input.SupplyVdd / cycleTime;
            tddnlVcc[10] = tconv[0] *input.SupplyVddh * iLdo / cycleTime;
            tddnlVcc[11] = tconv[0] *input.SupplyVddl * (1 - iLdo) / cycleTime;

            tddnlVee[0] = taqsLdo[1] * input.SamplingFrequency;
            tddnlVee[1] = taqs[1] * input.SamplingFrequency;
            tddnlVee[2] = tconv[1] * input.SamplingFrequency * iNap;
            tddnlVee[3] = tconv[1] *input.SupplyVcc / cycleTime;
            tddnlVee[4] = tconv[1] *input.SupplyVee / cycleTime;
            tddnlVee[5] = tconv[1] *input.SupplyVcc * input.SupplyVee / cycleTime;
            tddnlVee[6] = tconv[1] *input.SupplyVcc * input.SupplyVcc / cycleTime;
            tddnlVee[7] = tconv[1] *input.SupplyVee * input.SupplyVee / cycleTime;
            tddnlVee[8] = tconv[1] *input.SupplyVio / cycleTime;
            tddnlVee[9] = tconv[1] *input.SupplyVdd / cycleTime;
            tddnlVee[10] = tconv[1] *input.SupplyVddh * iLdo / cycleTime;
            tddnlVee[11] = tconv[1] *input.SupplyVddl * (1 - iLdo) / cycleTime;

            // The Vio, Vdd, Vddh and Vddl blocks repeat the same twelve-term layout, using their
            // own slot and the 670e-9 conversion time.
            tddnlVio[0] = taqsLdo[2] * input.SamplingFrequency;
            tddnlVio[1] = taqs[2] * input.SamplingFrequency;
            tddnlVio[2] = tconv[2] * input.SamplingFrequency * iNap;
            tddnlVio[3] = tconv[2] *input.SupplyVcc / cycleTime;
            tddnlVio[4] = tconv[2] *input.SupplyVee / cycleTime;
            tddnlVio[5] = tconv[2] *input.SupplyVcc * input.SupplyVee / cycleTime;
            tddnlVio[6] = tconv[2] *input.SupplyVcc * input.SupplyVcc / cycleTime;
            tddnlVio[7] = tconv[2] *input.SupplyVee * input.SupplyVee / cycleTime;
            tddnlVio[8] = tconv[2] *input.SupplyVio / cycleTime;
            tddnlVio[9] = tconv[2] *input.SupplyVdd / cycleTime;
            tddnlVio[10] = tconv[2] *input.SupplyVddh * iLdo / cycleTime;
            tddnlVio[11] = tconv[2] *input.SupplyVddl * (1 - iLdo) / cycleTime;

            tddnlVdd[0] = taqsLdo[3] * input.SamplingFrequency;
            tddnlVdd[1] = taqs[3] *input.SamplingFrequency;
            tddnlVdd[2] = tconv[3] *input.SamplingFrequency * iNap;
            tddnlVdd[3] = tconv[3] *input.SupplyVcc / cycleTime;
            tddnlVdd[4] = tconv[3] *input.SupplyVee / cycleTime;
            tddnlVdd[5] = tconv[3] *input.SupplyVcc * input.SupplyVee / cycleTime;
            tddnlVdd[6] = tconv[3] *input.SupplyVcc * input.SupplyVcc / cycleTime;
            tddnlVdd[7] = tconv[3] *input.SupplyVee * input.SupplyVee / cycleTime;
            tddnlVdd[8] = tconv[3] *input.SupplyVio / cycleTime;
            tddnlVdd[9] = tconv[3] *input.SupplyVdd / cycleTime;
            tddnlVdd[10] = tconv[3] *input.SupplyVddh * iLdo / cycleTime;
            tddnlVdd[11] = tconv[3] *input.SupplyVddl * (1 - iLdo) / cycleTime;

            tddnlVddh[0] = taqsLdo[4] * input.SamplingFrequency;
            tddnlVddh[1] = taqs[4] * input.SamplingFrequency;
            tddnlVddh[2] = tconv[4] * input.SamplingFrequency * iNap;
            tddnlVddh[3] = tconv[4] *input.SupplyVcc / cycleTime;
            tddnlVddh[4] = tconv[4] *input.SupplyVee / cycleTime;
            tddnlVddh[5] = tconv[4] *input.SupplyVcc * input.SupplyVee / cycleTime;
            tddnlVddh[6] = tconv[4] *input.SupplyVcc * input.SupplyVcc / cycleTime;
            tddnlVddh[7] = tconv[4] *input.SupplyVee * input.SupplyVee / cycleTime;
            tddnlVddh[8] = tconv[4] *input.SupplyVio / cycleTime;
            tddnlVddh[9] = tconv[4] *input.SupplyVdd / cycleTime;
            tddnlVddh[10] = tconv[4] *input.SupplyVddh * iLdo / cycleTime;
            tddnlVddh[11] = tconv[4] *input.SupplyVddl * (1 - iLdo) / cycleTime;

            tddnlVddl[0] = taqsLdo[5] * input.SamplingFrequency;
            tddnlVddl[1] = taqs[5] * input.SamplingFrequency;
            tddnlVddl[2] = tconv[5] * input.SamplingFrequency * iNap;
            tddnlVddl[3] = tconv[5] *input.SupplyVcc / cycleTime;
            tddnlVddl[4] = tconv[5] *input.SupplyVee / cycleTime;
            tddnlVddl[5] = tconv[5] *input.SupplyVcc * input.SupplyVee / cycleTime;
            tddnlVddl[6] = tconv[5] *input.SupplyVcc * input.SupplyVcc / cycleTime;
            tddnlVddl[7] = tconv[5] *input.SupplyVee * input.SupplyVee / cycleTime;
            tddnlVddl[8] = tconv[5] *input.SupplyVio / cycleTime;
            tddnlVddl[9] = tconv[5] *input.SupplyVdd / cycleTime;
            tddnlVddl[10] = tconv[5] *input.SupplyVddh * iLdo / cycleTime;
            tddnlVddl[11] = tconv[5] *input.SupplyVddl * (1 - iLdo) / cycleTime;

            // All six accumulators start at zero before the weighted sums.
            output.Ivcc = output.Ivee = output.Ivio = output.Ivdd = output.Ivddh = output.Ivddl = 0;

            // This is a dot product per supply, so iddData must provide at least 12 rows and 6
            // columns.
            for (int i = 0; i < 12; i++)
            {
                output.Ivcc += tddnlVcc[i] * ConstantsAd4858.iddData[i, 0];
                output.Ivee += tddnlVee[i] * ConstantsAd4858.iddData[i, 1];
                output.Ivio += tddnlVio[i] * ConstantsAd4858.iddData[i, 2];
                output.Ivdd += tddnlVdd[i] * ConstantsAd4858.iddData[i, 3];
                output.Ivddh += tddnlVddh[i] * ConstantsAd4858.iddData[i, 4];
                output.Ivddl += tddnlVddl[i] * ConstantsAd4858.iddData[i, 5];
            }

            // Shdr mode raises only the Vdd, Vddh and Vddl currents by 1 percent, for example 2.0
            // becomes 2.02.
            if (input.ShdrModeOn)
            {
                output.Ivdd += output.Ivdd * 0.01;
                output.Ivddh += output.Ivddh * 0.01;
                output.Ivddl += output.Ivddl * 0.01;
            }

            // Only the Vio current is divided by the oversampling ratio, so a ratio of 4 quarters
            // it and a ratio of zero yields infinity or NaN.
            output.Ivio = output.Ivio / input.OversamplingRatio;

            // The result is marked valid unconditionally, with no range check on the computed
            // currents.
            output.Valid = true;

            return output;
        }
    }
}
