/*
 * Provides two independent e-mail checks: one relies on the MailAddress parser throwing on bad
 * input, the other on a regular expression.
 */
using System.Text.RegularExpressions;
using System.Net.Mail;

namespace zenteVo
{
    public class ClassValidation
    {
        public static bool IsValidMailAddress1(string mail)
        {
            try
            {
                MailAddress mailAddress = new MailAddress(mail);                
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool IsValidMailAddress2(string mailAddress)
        {
            return Regex.IsMatch(mailAddress, @"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$");
        }
    }
}
