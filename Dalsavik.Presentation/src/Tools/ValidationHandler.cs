namespace Dalsavik.Presentation.Tools
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Keeps the message of each broken rule under its property name, for IDataErrorInfo.
    /// </summary>
    public class ValidationHandler
    {
        public ValidationHandler()
        {
            BrokenRules = new Dictionary<string, string>();
        }

        public Dictionary<string, string> BrokenRules { get; private set; }

        /// <summary>
        /// Raised after each ValidateRule, whatever its result.
        /// </summary>
        public event EventHandler IsValidated;

        /// <summary>
        /// The message of the property's broken rule, or null when it has none.
        /// </summary>
        public string this[string property]
        {
            get
            {
                string message;
                return BrokenRules.TryGetValue(property, out message) ? message : null;
            }
        }

        /// <summary>
        /// Runs the rule: when it fails the message is kept for the property, when it holds any
        /// kept message is dropped. Returns the rule's result.
        /// </summary>
        public bool ValidateRule(string property, string message, Func<bool> rule)
        {
            bool valid = rule();
            if (valid)
            {
                BrokenRules.Remove(property);
            }
            else
            {
                BrokenRules[property] = message;
            }

            if (IsValidated != null)
            {
                IsValidated(this, EventArgs.Empty);
            }
            return valid;
        }
    }
}
