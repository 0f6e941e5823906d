/*
 * Checks that Initialize takes the name and description, and that newsletters are scoped to the
 * provider's application name.
 */
using Telerik.Notifications.Data;
using Xunit;

namespace Tests
{
    public class StartTests : ProviderTest
    {
        [Fact]
        public void InitializeTakesTheSettingsAndScopesToTheApplication()
        {
            Assert.Equal("DefaultProvider", Provider.Name);
            Assert.False(string.IsNullOrEmpty(Provider.Description));
            Newsletter newsletter = (Newsletter)Provider.CreateNewsletter();
            Assert.Equal("/app", newsletter.Application);
            Provider.SaveNewsletter(newsletter);
            // A provider for "/app" on the same database finds the newsletter, but one for
            // "/other" does not.
            Assert.NotNull(Start("/app").GetNewsletter(newsletter.NewsletterId));
            Assert.Null(Start("/other").GetNewsletter(newsletter.NewsletterId));
        }
    }
}
