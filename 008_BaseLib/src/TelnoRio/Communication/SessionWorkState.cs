namespace BaseLib.TelnoRio.Communication
{
    /// <summary>
    /// 连接会话状态：KEY_REQ 请求密钥中，APP 应用数据；noEncryption/encryption 为不加密和加密会话
    /// </summary>
    public enum SessionWorkState
    {
        noEncryption = 0,
        KEY_REQ,
        encryption,
        APP,
    }
}
