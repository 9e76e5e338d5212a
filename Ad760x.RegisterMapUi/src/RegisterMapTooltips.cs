namespace Ad760x.RegisterMapUi
{
    /// <summary>
    /// Holds the validation text the register map shows in a register's value label, and has no logic.
    /// </summary>
    static class RegisterMapTooltips
    {
        // Input Validation
        internal const string notAHex = "Input a hexadecimal value!";
        internal const string outOfRange = "Value out of range!";
    }
}
