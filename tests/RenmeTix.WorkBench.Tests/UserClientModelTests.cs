/*
 * Checks that UserInfo creates its login status (Offline at first) and its skill list on first
 * read. It hands back the same instance afterwards and builds a new one after either is set to
 * null.
 */
using System.Linq;
using DRANOZA.User.Client.Model;
using Xunit;

namespace RenmeTix.WorkBench.Tests
{
    public class UserClientModelTests
    {
        [Fact]
        public void UserInfoCreatesLoginStatusAndSkillsOnFirstRead()
        {
            var user = new UserInfo();
            UserLoginStatus status = user.UserLoginStatus;
            Assert.Equal(LoginStatus.Offline, status.CutStatus);
            Assert.Same(status, user.UserLoginStatus);
            user.Skills.Add(new Skill { ID = "s1" });
            Assert.Equal("s1", user.Skills.Single().ID);

            user.UserLoginStatus = null;
            user.Skills = null;
            Assert.NotNull(user.UserLoginStatus);
            Assert.Empty(user.Skills);
        }
    }
}
