using System;

namespace SoHuHao
{
    /// <summary>
    /// Binary serialization stores the auto-property backing fields, whose names come from the
    /// property names. Renaming a property stops older serialized data from loading into it.
    /// </summary>
    [Serializable]
    public class User
    {
        public string UserName { get; set; }
        /// <summary>
        /// 登录密码
        /// </summary>
        public string UserPass { get; set; }
        /// <summary>
        /// 新密码
        /// </summary>
        public string NewPass { get; set; }
        /// <summary>
        /// 是否选中
        /// </summary>
        public bool Selected { get; set; }

        #region 发布页面参数

        /// <summary>
        /// 发布网站编号
        /// </summary>
        public string Site { get; set; }
        /// <summary>
        /// 联系电话
        /// </summary>
        public string Tel { get; set; }
        /// <summary>
        /// QQ号码
        /// </summary>
        public string QQ { get; set; }
        /// <summary>
        /// 微信号码
        /// </summary>
        public string WeChat { get; set; }
        /// <summary>
        /// 联系人
        /// </summary>
        public string Contact { get; set; }
        /// <summary>
        /// 公司名称
        /// </summary>
        public string Company { get; set; }
        /// <summary>
        /// 代理身份
        /// </summary>
        public string Agent { get; set; }
        /// <summary>
        /// 机器码
        /// </summary>
        public string MachineCode { get; set; }
        /// <summary>
        ///  验证码
        /// </summary>
        public string VerifyCode { get; set; }
        /// <summary>
        /// 当前时间
        /// </summary>
        public string TimeNum { get; set; }
        /// <summary>
        /// token
        /// </summary>
        public string Token { get; set; }

        #endregion
    }
}
