using ValteZo.Http;
using Xunit;

namespace CytaNex.Tests
{
    public class ApiConfigTests
    {
        [Fact]
        public void BaseUrlComesFromConfig()
        {
            Assert.StartsWith("http://127.0.0.1:", Api.Login);
        }
    }
}
