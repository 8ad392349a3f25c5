/*
 * Checks that the About form has a background image and closes itself when clicked, raising the
 * click through a subclass.
 */
using System;
using EncodeDecode;
using Xunit;

namespace Tests
{
    public class AboutTests
    {
        private class ClickableAbout : About
        {
            public void RaiseClick()
            {
                // OnClick is protected, so this subclass is the test's way to simulate a click.
                OnClick(EventArgs.Empty);
            }
        }

        [Fact]
        public void ClickClosesTheAboutScreen()
        {
            var about = new ClickableAbout();

            Assert.NotNull(about.BackgroundImage);
            about.RaiseClick();
            Assert.True(about.IsDisposed);
        }
    }
}
