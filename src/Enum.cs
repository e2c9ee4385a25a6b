namespace power_booster_ui_v1._0
{
    /// <summary>
    /// Lookup values shared by the charging profiles.
    /// </summary>
    public static class Enum
    {
        /// <summary>
        /// CCA constant of each battery technology, by technology index. BatMonDataBase keeps its
        /// CcaConstantIndex and CcaConstantValue in step through this table.
        /// </summary>
        public static readonly int[] BatteryTechnologyValue = { 250, 300, 350 };

        /// <summary>
        /// What a charging stage slot does.
        /// </summary>
        public enum Stage
        {
            Diagnostic,
            CCurrent,
            NotUsed,
        }
    }
}
