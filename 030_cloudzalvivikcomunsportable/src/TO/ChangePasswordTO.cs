/*
 * Carries the old password, new password, its confirmation and an email as four plain strings, all
 * null until set.
 */
using System.Security.Principal;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class ChangePasswordTO
    {
        /// <summary>
        /// Construtor da classe ChangePasswordTO
        /// </summary>
        public ChangePasswordTO() { }

        private string _oldpassword;
        private string _newpassword;
        private string _confirmpassword;
        private string _email;

        public string OldPassword { get => _oldpassword; set => _oldpassword = value; }
        public string NewPassword { get => _newpassword; set => _newpassword = value; }
        /// <summary>
        /// NewPassword and ConfirmPassword are stored separately and never compared here, so a
        /// mismatch must be caught by the caller.
        /// </summary>
        public string ConfirmPassword { get => _confirmpassword; set => _confirmpassword = value; }
        public string Email { get => _email; set => _email = value; }
    }
}
