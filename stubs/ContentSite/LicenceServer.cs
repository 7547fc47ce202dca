// Stand-in for the program's licence server (POST /ajaxRequestBack/json2.aspx). It ALWAYS
// REFUSES: whatever is sent, the answer is an encrypted "account refused" reply. Test helper only.
using System;
using SoHuHao;

namespace ContentSite
{
    static class LicenceServer
    {
        // Fields split on '|': refused, expired, description, unused, expiry ticks, bool.
        public static string Answer()
        {
            return TextHelper.Encrypt("no|no|账号未授权|0|" + DateTime.Today.Ticks + "|False");
        }
    }
}
