using Dalsavik.Presentation;
using Dalsavik.Presentation.Tests;
using Dalsavik.Presentation.Tools;
using Dalsavik.Windows.Common.Automation;
using GalaSoft.MvvmLight.Ioc;
using Xunit;

namespace Dalsavik.Windows.Common.Tests
{
    public class LoginAutomationTests : IClassFixture<Client>
    {
        [Fact]
        public void LoginAutomationOpensTheSessionOnceTheLoginScreenIsReady()
        {
            // Registered and run as ProcessCommandLine registers its login automation.
            SimpleIoc.Default.Unregister<IDalsavikLoginAutomation>();
            SimpleIoc.Default.Register<IDalsavikLoginAutomation>(() => new LoginAutomation("alice@dalsavik.test", PasswordEncrypter.GetEncyption("alice-pass")));
            var automation = SimpleIoc.Default.GetInstance<IDalsavikLoginAutomation>();
            bool? result = null;
            automation.Terminated = ok => result = ok;
            automation.Execute();

            // A new server check ends with the login screen ready again, which starts the login.
            ViewModelLocator.Instance.StatusService.StartCheck();
            Client.Until(() => result != null);

            Assert.True(result);
            Assert.NotNull(ViewModelLocator.DalsavikSession);
        }
    }
}
