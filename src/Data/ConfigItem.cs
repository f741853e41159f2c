using System.Collections.Generic;

namespace Beldevel.Lanteno.WifiConfig.Data
{
    /// <summary>
    /// A parameter's choices, bound to a drop-down list, and the one chosen by default.
    /// </summary>
    public class ConfigItem
    {
        public List<ConfigOption> List { get; set; } = new List<ConfigOption>();

        /// <summary>
        /// The Value of the default choice.
        /// </summary>
        public string DefaultValue { get; set; }
    }

    /// <summary>
    /// One choice: Text is shown, Value is the field's bit value in the module's byte, in decimal.
    /// </summary>
    public class ConfigOption
    {
        public string Text { get; set; }

        public string Value { get; set; }
    }
}
