using System.Windows.Forms;
using quaravel.AppLogin;
using Xunit;
using static Tests.FormHelper;

namespace Tests
{
    /// <summary>The start: the login window against the licence stand-in, which refuses every account.</summary>
    public class StartTests
    {
        public StartTests()
        {
            StandIn.Start();
        }

        [Fact]
        public void Login_with_any_account_is_refused_with_the_SDK_refusal_text()
        {
            using (LoginWindow form = new LoginWindow())
            {
                form.Show();
                Find<TextBox>(form, "txt_UserName").Text = "zhangsan";
                Find<TextBox>(form, "txt_PassWord").Text = "abc123";
                Assert.Equal("账户或密码验证错误，账户未激活、未授权、未被设置有效账户权限", ShownBox(() => Find<Button>(form, "btn_Login").PerformClick()));
            }
        }

        [Fact]
        public void An_empty_user_name_or_password_is_refused_with_its_own_message()
        {
            using (LoginWindow form = new LoginWindow())
            {
                form.Show();
                Find<TextBox>(form, "txt_UserName").Text = "";
                Find<TextBox>(form, "txt_PassWord").Text = "abc123";
                Assert.Equal("请输入账号！", ShownBox(() => Find<Button>(form, "btn_Login").PerformClick()));
                Find<TextBox>(form, "txt_UserName").Text = "zhangsan";
                Find<TextBox>(form, "txt_PassWord").Text = "";
                Assert.Equal("请输入密码！", ShownBox(() => Find<Button>(form, "btn_Login").PerformClick()));
            }
        }
    }
}
