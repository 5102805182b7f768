/*
 * Request holding a nullable user serial plus the current and new passwords.
 */
using System;

namespace SELDANOR.Models.Interface
{
    public class P_ChangePwd
    {
        public UInt64? UserSerial { get; set; }
        public string Pwd { get; set; }
        public string NewPwd { get; set; }
    }
}
