/*
 * Validates one input value against a list of rules and records the messages of the failing rules
 * in a result object. EntryValidation runs every rule in turn. Each rule fills its own message in
 * Apply and exposes it through GetMessage, which Validate reads right after a failure and passes
 * to EntryValidationResult. The result is supplied from outside and can be replaced through
 * Result, so several validators can report into the same result.
 */
using System.Collections;
using Mitanor.MelnoRen.Interfaces;

namespace Mitanor.MelnoRen.PaseoComponents.BaseClasses.EntryValidation
{
    #region EntryValidation
    public class EntryValidation {
        private ArrayList                               rules;
        private IEntryValidable                         source;
        private EntryValidationResult                   result;
        public EntryValidationResult Result { get { return result; } set { result = value; } }
        public EntryValidation(IEntryValidable source, EntryValidationResult result)
        {
            this.rules  = new ArrayList();
            this.source = source;
            this.result = result;
        }
        public void AddRule(IPaseoRule rule) { rules.Add(rule);}
        public void RemoveRule(IPaseoRule rule) { rules.Remove(rule); }
        public void ClearRules() { rules.Clear(); }
        /// <summary>
        /// Runs every rule without stopping at the first failure, so each failing rule adds its
        /// message. Returns true only when no rule failed, which includes an empty rule list.
        /// </summary>
        public bool Validate(object value){
            bool flag = true;
            foreach (IEntryValidationRule rule in rules) {
                if(!rule.Apply(value)) {
                    result.AddMessage(source, rule.GetMessage());
                    flag = false;
                }
            }
            return flag;
        }
    }
    #endregion EntryValidation
    #region EntryValidationMessage
    public class EntryValidationMessage
    {
        private EntryValidationLevel    level;
        private string                  text;
        public EntryValidationLevel Level { get { return level;} set { level = value; } }
        public string Text { get { return text; } set { text = value; } }
    }
    #endregion EntryValidationMessage
    public class EntryValidationResult
    {
        private ArrayList                               messages;
        public EntryValidationResult()
        {
            messages = new ArrayList();
        }
        /// <summary>
        /// Only the message is stored; the source argument is accepted but not kept.
        /// </summary>
        public void AddMessage(IEntryValidable source, EntryValidationMessage message) { messages.Add(message); }
        public void ClearMessages() { messages.Clear(); }
    }
    #region PaseoRule
    public abstract class PaseoRule : IPaseoRule
    {
        protected EntryValidationMessage message;
        public abstract bool Apply(object value);
        /// <summary>
        /// message stays null unless a subclass creates it; otherwise GetMessage returns null and
        /// Validate passes that null on to AddMessage.
        /// </summary>
        public PaseoRule() {
            this.message = null;
        }

        public EntryValidationMessage GetMessage()
        {
            return message;
        }
    }
    #endregion PaseoRule
}
