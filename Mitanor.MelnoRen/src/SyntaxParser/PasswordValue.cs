/*
 * Keeps a password in encrypted form as a Password expression leaf that evaluates to itself; every
 * GetValue or ToString call decrypts it again through CryptographyManager.
 */
using Mitanor.MelnoRen.Cryptography;

namespace Mitanor.MelnoRen.SyntaxParser
{
    public class PasswordValue : Expression
    {
        private string cryptedValue;

        public PasswordValue(string cryptedValue)
        {
            this.cryptedValue = cryptedValue;
            this.type = ExpressionType.Password;
            this.compatibilityFlag = 0x48;
        }

        public override string ToString()
        {
            return GetValue().ToString();
        }

        public override object GetValue()
        {
            return CryptographyManager.DecryptPassword(cryptedValue);
        }

        public override Expression Evaluate()
        {
            return this;
        }
    }
}
