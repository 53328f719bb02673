/*
 * Checks that VerboseTextExceptionFormatter writes a whole exception chain to a TextWriter, giving
 * each exception's type, message and stack. It must leave out the help link, the current date and
 * a listing of property values.
 */
namespace Rendario.Applications.SAL.Tests
{
    using System;
    using System.IO;

    using Rendario.Applications.SAL.Infrastructure;
    using Xunit;

    public class VerboseTextExceptionFormatterTests
    {
        [Fact]
        public void FormatWritesEachExceptionWithoutHelpLinkDateOrPropertyValues()
        {
            Exception exception = null;
            try
            {
                // Throwing and catching for real gives both exceptions stack traces, and the outer
                // one carries the inner one and a help link.
                try
                {
                    throw new FormatException( "inner text" );
                }
                catch ( FormatException e )
                {
                    throw new InvalidOperationException( "outer text", e ) { HelpLink = "help.example/sal" };
                }
            }
            catch ( InvalidOperationException e )
            {
                exception = e;
            }

            var writer = new StringWriter();
            new VerboseTextExceptionFormatter( writer, exception ).Format();
            string text = writer.ToString();

            Assert.Contains( typeof( InvalidOperationException ).FullName, text );
            Assert.Contains( "outer text", text );
            Assert.Contains( typeof( FormatException ).FullName, text );
            Assert.Contains( "inner text", text );
            // The test method's name can only come from a stack trace.
            Assert.Contains( "FormatWritesEachExceptionWithoutHelpLinkDateOrPropertyValues", text );
            Assert.DoesNotContain( "help.example/sal", text );
            // Today's UTC date in yyyy-MM-dd form must not appear, and neither may the HResult
            // property name.
            Assert.DoesNotContain( DateTime.UtcNow.ToString( "yyyy-MM-dd" ), text );
            Assert.DoesNotContain( "HResult", text );
        }
    }
}
