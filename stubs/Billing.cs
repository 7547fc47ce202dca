// Stand-in for the billing service behind 充值 (FormOrder). No payment can be made here: every
// account answers unpaid unless a test itself marks it paid.
using System.Collections.Generic;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Tests")]

namespace SoHuHao
{
    public static class Billing
    {
        private static readonly HashSet<string> paid = new HashSet<string>();

        public static bool IsPaid(string account)
        {
            return paid.Contains(account);
        }

        internal static void SetPaid(string account)
        {
            paid.Add(account);
        }
    }
}
