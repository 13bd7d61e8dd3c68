// Stand-in for the Windows LSA policy wrapper (Willys.LsaSecurity), which this machine lacks:
// it grants nothing and writes each grant as a log line on standard error.
using System;

namespace Willys.LsaSecurity
{
    public class LsaWrapper : IDisposable
    {
        public void AddPrivileges(string account, string privilege)
        {
            Console.Error.WriteLine("LSA stand-in: {0} granted to {1}", privilege, account);
        }

        public void Dispose()
        {
        }
    }
}
