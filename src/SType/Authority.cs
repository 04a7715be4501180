namespace SType
{
    /// <summary>
    /// Starts at 1, so 0 is no named permission. Append new members last.
    /// </summary>
    public enum Authority
    {
        /// <summary>
        /// 配置设备参数
        /// </summary>
        ConfigureDeviceParameters = 1,
        /// <summary>
        /// 签名
        /// </summary>
        SignatureData,
        /// <summary>
        /// 修改软件参数
        /// </summary>
        ModifySoftwareParameters,
        /// <summary>
        /// 删除数据
        /// </summary>
        DeleteData,
        /// <summary>
        /// 查看审计
        /// </summary>
        ViewAudit

    }



}
