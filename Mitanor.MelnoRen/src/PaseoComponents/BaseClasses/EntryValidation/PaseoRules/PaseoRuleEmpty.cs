/*
 * Rule that rejects any value that is not a string, or is empty or whitespace only, and reports an
 * Error-level message.
 */
namespace Mitanor.MelnoRen.PaseoComponents.BaseClasses.EntryValidation.PaseoRules
{
    #region PaseoRuleEmpty
    public class PaseoRuleEmpty : PaseoRule
    {
        public PaseoRuleEmpty() { message = new EntryValidationMessage(); }
        /// <summary>
        /// null fails as an invalid type because null is not a string. "  " trims to empty and
        /// fails, while "abc" passes. On each failure the same message object created in the
        /// constructor is updated in place.
        /// </summary>
        public override bool Apply(object value)
        {
            if(value is string){
                string s = value as string;
                if (s.Trim() == string.Empty)
                {
                    message.Level   = EntryValidationLevel.Error;
                    message.Text    = "[Empty value]";
                    return false;
                }
            }else{
                message.Level   = EntryValidationLevel.Error;
                message.Text    = "[Invalid type - string value required]";
                return false;
            }
            return true;
        }
    }
    #endregion PaseoRuleEmpty
}
