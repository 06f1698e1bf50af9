/*
 * Tests the Textop handler by doing the host's part. Add fills a list with the tag names, and the
 * method named like the tag is found by reflection and called with a Context of the parsed element
 * and a BotUser.
 */
namespace UserSIMLadaptators.Tests
{
    using System.Collections.Generic;
    using System.Xml.Linq;
    using Syn.Bot.Siml;
    using Xunit;

    public class TextopTests
    {
        /// <summary>
        /// Calls the handler that Add registers, as the host does, with a Context of the element.
        /// </summary>
        private static string Run(string xml, BotUser user = null)
        {
            var names = new List<string>();
            Simladaptators.adaptators.Add(string.Empty, ref names);
            // Assert.Single fails unless Add registers exactly one name.
            var handler = typeof(Simladaptators).GetMethod(Assert.Single(names));
            var context = new Context { Element = XElement.Parse(xml), User = user ?? new BotUser() };
            return (string)handler.Invoke(null, new object[] { context });
        }

        [Fact]
        public void Substring()
        {
            // At counts from 1: At 2 with Length 3 on "hello world" gives "ell".
            Assert.Equal("ell", Run("<Textop Function=\"substring\" At=\"2\" Length=\"3\">hello world</Textop>"));
        }

        [Fact]
        public void Replace()
        {
            Assert.Equal("hello World", Run("<Textop Function=\"replace\" At=\"7\" Value=\"W\">hello world</Textop>"));
        }

        [Fact]
        public void SplitStoresThePieces()
        {
            var user = new BotUser();
            // Each character of Delimitor splits the text, so ",;" gives three pieces, stored as
            // ressplit_1 to ressplit_3. The count comes back as text.
            Assert.Equal("3", Run("<Textop Function=\"split\" Delimitor=\",;\">a,b;c</Textop>", user));
            Assert.Equal("a", user.Vars["ressplit_1"].Value);
            Assert.Equal("b", user.Vars["ressplit_2"].Value);
            Assert.Equal("c", user.Vars["ressplit_3"].Value);
        }

        /// <summary>
        /// At past the end gives an empty string, and a Length running past the end stops there. In
        /// replace, the Value's length, not Length, sets how much is overwritten.
        /// </summary>
        [Theory]
        [InlineData("<Textop Length=\"2\">hello</Textop>", "")]
        [InlineData("<Textop At=\"6\">hello</Textop>", "")]
        [InlineData("<Textop At=\"4\" Length=\"5\">hello</Textop>", "lo")]
        [InlineData("<Textop Function=\"split\">a,b</Textop>", "")]
        [InlineData("<Textop Function=\"replace\" At=\"1\">hello</Textop>", "hello")]
        [InlineData("<Textop Function=\"replace\" At=\"4\" Value=\"xyz\">hello</Textop>", "helxyz")]
        [InlineData("<Textop Function=\"replace\" At=\"1\" Length=\"5\" Value=\"J\">hello</Textop>", "Jello")]
        public void Rules(string xml, string expected)
        {
            Assert.Equal(expected, Run(xml));
        }
    }
}
