using UI;
using UxDto;
using Xunit;

namespace UI.Tests
{
    public class UxUtilTests
    {
        [Fact]
        public void AddNvpUpdatesAnExistingEntryAndMovesItLast()
        {
            var function = new uxDtoFunction { ElementGuid = "g1" };
            UxUtil.AddNvp(ref function, "a", "1");
            UxUtil.AddNvp(ref function, "b", "2");
            UxUtil.AddNvp(ref function, "a", "3");

            // Re-adding "a" updates its value instead of adding a duplicate and moves it after
            // "b"; a missing name reads as an empty string.
            Assert.Equal(new[] { "b", "a" }, function.NVPs.ConvertAll(n => n.Name));
            Assert.Equal("3", UxUtil.GetNvpValue(function, "a"));
            Assert.Equal("g1", UxUtil.GetNvp(function, "a").ElementGuid);
            Assert.Equal("", UxUtil.GetNvpValue(function, "missing"));
        }
    }
}
