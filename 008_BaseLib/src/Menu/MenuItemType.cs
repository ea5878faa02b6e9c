namespace BaseLib.Menu
{
    /// <summary>
    /// 登录菜单项的 Tag。主窗体把 Tag 按数字读（Info.ToString() 转 int），所以是整数常量：
    /// 类型发出的 1222 消息里 1 注册链接、2 忘记密码、3 所有账户持仓；实例发出的菜单消息里 3 是修改密码。
    /// </summary>
    public static class MenuItemType
    {
        public const int RegisterLink = 1;
        public const int ForgetPasswordLink = 2;
        public const int AllAccountHold = 3;
        public const int ModifyPassword = 3;
    }
}
