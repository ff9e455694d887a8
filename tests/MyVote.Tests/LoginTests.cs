using MyVote.App.Helpers;
using MyVote.App.Views;
using Xunit;
using static MyVote.Tests.Harness;

namespace MyVote.Tests
{
    public class LoginTests
    {
        [Fact]
        public void RegisteredUserLogsInAndSeesTheEvents()
        {
            var email = NewUser();
            Until(() => Screen as LoginPage);
            Login(email, "secret");
            Assert.NotNull(Until(() => Screen as EventsPage));
            Assert.Equal(2, Main.User.CityId);
            Assert.Equal(new[] { "Mayor", "Council" }, Until(() => Main.Events.Events).ConvertAll(e => e.Name));
        }

        [Fact]
        public void RefusedRegisterAndLoginSayWhy()
        {
            var email = NewUser();
            Register("new" + email, "other");
            Alert(Languages.ConfirmError);
            Login("new" + email, "secret");
            Alert("Wrong email or password.");
            Register(email, "secret");
            Alert($"The email {email} is already registered.");
            Login(email, "");
            Alert(Languages.LoginError);
            Assert.IsType<RegisterPage>(Screen);
        }
    }
}
