/*
 * Checks the external RC filter components of one configuration against fixed bounds and records a
 * result for each field in a validation object supplied by the caller. Each of the five fields is
 * marked Checked, then either gets an error message or has Valid set to true. A failed check never
 * sets Valid to false here, so the object must start out not valid. After the individual checks, a
 * combined time-constant check for filter order 1 or 2 can overwrite messages and force Valid
 * false on the fields involved.
 */
using System;
using Ad760x.Afm.DataTransferObjects;

namespace Ad760x.Afm.ModelDomain.Parts
{
    class ExternalRcComponentValidator
    {
        /// <summary>
        /// Both fields hold the arguments of the most recent call, so concurrent Validate calls on
        /// one instance would share them.
        /// </summary>
        private ConfigInputValidation validation;
        private ConfigInputs input;

        public bool Validate(ConfigInputs _configInputs, ConfigInputValidation _configInputValidation)
        {
            validation = _configInputValidation;
            input = _configInputs;

            // Starts true and can only change to false, so one failing field makes the whole
            // result false even when later fields pass.
            bool allEntriesValid = true;

            validation.PulldownResistor.Checked = true;
            // A zero pulldown resistance is accepted, unlike R1 and R2, which must be strictly
            // positive.
            if (input.OpenDetectPulldownResistor < 0.0)
            {
                allEntriesValid = false;
                validation.PulldownResistor.ErrorMessage = "Pulldown resistance cannot be negative. Set this to 0 to disconnect the resistor.";
            }
            else if (input.OpenDetectPulldownResistor > 10000000.0)
            {
                allEntriesValid = false;
                // The E1 format prints the limit in exponent notation with one decimal, such as
                // 1.0E+007.
                validation.PulldownResistor.ErrorMessage = "Resistance cannot be larger than " + 10000000.0.ToString("E1") + " Ohm." + Environment.NewLine + "To disconnect the pulldown resistor, insert 0 Ohms instead.";
            }
            else validation.PulldownResistor.Valid = true;

            validation.ResistorR1.Checked = true;
            if (input.ResistorR1 <= 0.0)
            {
                allEntriesValid = false;
                validation.ResistorR1.ErrorMessage = "Resistance must be positive.";
            }
            else if (input.ResistorR1 > 10000001.0)
            {
                allEntriesValid = false;
                validation.ResistorR1.ErrorMessage = "Resistance cannot be larger than " + 10000000.0.ToString("E1") + " Ohm.";
            }
            else validation.ResistorR1.Valid = true;

            validation.CapacitorC1.Checked = true;
            if (input.CapacitorC1 <= 0.0)
            {
                allEntriesValid = false;
                validation.CapacitorC1.ErrorMessage = "Capacitance must be positive.";
            }
            else if (input.CapacitorC1 > 1.001e-6)
            {
                allEntriesValid = false;
                validation.CapacitorC1.ErrorMessage = "Capacitance cannot be larger than " + 1.0e-6.ToString("E1") + " Farad.";
            }
            else validation.CapacitorC1.Valid = true;

            validation.ResistorR2.Checked = true;
            if (input.ResistorR2 <= 0.0)
            {
                allEntriesValid = false;
                validation.ResistorR2.ErrorMessage = "Resistance must be positive.";
            }
            else if (input.ResistorR2 > 10000001.0)
            {
                allEntriesValid = false;
                validation.ResistorR2.ErrorMessage = "Resistance cannot be larger than " + 10000000.0.ToString("E1") + " Ohm.";
            }
            else validation.ResistorR2.Valid = true;

            validation.CapacitorC2.Checked = true;
            if (input.CapacitorC2 <= 0.0)
            {
                allEntriesValid = false;
                validation.CapacitorC2.ErrorMessage = "Capacitance must be positive.";
            }
            else if (input.CapacitorC2 > 1.001e-6)
            {
                allEntriesValid = false;
                validation.CapacitorC2.ErrorMessage = "Capacitance cannot be larger than " + 1.0e-6.ToString("E1") + " Farad.";
            }
            else validation.CapacitorC2.Valid = true;

            // The combined check runs even when an individual check has already failed. For
            // example, with FilterOrder 1, R1 = 1e6 Ohm and C1 = 1e-6 F give RC = 1.0 s, which is
            // above 0.1000001. Both fields then get the time-constant message in place of any
            // earlier one and become invalid. Any other filter order skips this step.
            if (input.FilterOrder == 1)
            {
                double RC = input.ResistorR1 * input.CapacitorC1;
                if (RC > 0.1000001)
                {
                    allEntriesValid = false;
                    validation.ResistorR1.ErrorMessage = "Time constant (R1 * C1 = " + RC.ToString() + " s) cannot be larger than " + 0.1.ToString() + " s." + Environment.NewLine + "Please input lower value of R1 and/or C1.";
                    validation.CapacitorC1.ErrorMessage = "Time constant (R1 * C1 = " + RC.ToString() + " s) cannot be larger than " + 0.1.ToString() + " s." + Environment.NewLine + "Please input lower value of R1 and/or C1.";
                    // Valid must be cleared explicitly because the individual checks above may
                    // already have set it to true.
                    validation.ResistorR1.Valid = false;
                    validation.CapacitorC1.Valid = false;
                }
            }
            else if (input.FilterOrder == 2)
            {
                // The check compares the product of all four values. For example, R1 = R2 = 1e3
                // Ohm and C1 = C2 = 1e-6 F give 1e-6, which is below 10.1e-6, so the earlier
                // results stand.
                double RC = input.ResistorR1 * input.CapacitorC1 * input.ResistorR2 * input.CapacitorC2;
                if (RC > 10.1e-6)
                {
                    allEntriesValid = false;
                    validation.ResistorR1.ErrorMessage = "Time constant (R1 * C1 * R2 * C2 = " + RC.ToString() + " s) cannot be larger than " + 10.0e-6.ToString() + " s." + Environment.NewLine + "Please input lower value of R1, C1, R2 and/or C2.";
                    validation.CapacitorC1.ErrorMessage = "Time constant (R1 * C1 * R2 * C2 = " + RC.ToString() + " s) cannot be larger than " + 10.0e-6.ToString() + " s." + Environment.NewLine + "Please input lower value of R1, C1, R2 and/or C2.";
                    validation.ResistorR2.ErrorMessage = "Time constant (R1 * C1 * R2 * C2 = " + RC.ToString() + " s) cannot be larger than " + 10.0e-6.ToString() + " s." + Environment.NewLine + "Please input lower value of R1, C1, R2 and/or C2.";
                    validation.CapacitorC2.ErrorMessage = "Time constant (R1 * C1 * R2 * C2 = " + RC.ToString() + " s) cannot be larger than " + 10.0e-6.ToString() + " s." + Environment.NewLine + "Please input lower value of R1, C1, R2 and/or C2.";
                    validation.ResistorR1.Valid = false;
                    validation.CapacitorC1.Valid = false;
                    validation.ResistorR2.Valid = false;
                    validation.CapacitorC2.Valid = false;
                }
            }

            return allEntriesValid;
        }
    }
}
