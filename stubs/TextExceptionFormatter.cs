// Stand-in for Enterprise Library's text exception formatter, which no registry serves: it writes
// an exception and its inner exceptions as text, through protected virtual parts that a subclass
// may override.
namespace Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.TextFormatters
{
    using System;
    using System.Collections.Specialized;
    using System.IO;
    using System.Reflection;
    using System.Threading;

    /// <summary>
    /// Formats an exception, with its inner exceptions, as text.
    /// </summary>
    public class TextExceptionFormatter
    {
        /// <summary>
        /// Properties written by the formatter itself, or of no use in the text.
        /// </summary>
        private static readonly string[] writtenProperties = { "Message", "Source", "StackTrace", "HelpLink", "InnerException", "Data", "TargetSite" };

        private readonly TextWriter writer;
        private readonly Exception exception;

        public TextExceptionFormatter( TextWriter writer, Exception exception )
        {
            this.writer = writer;
            this.exception = exception;
        }

        /// <summary>
        /// Writes the time, the additional information and then each exception, outermost first.
        /// </summary>
        public void Format()
        {
            this.WriteDateTime( DateTime.UtcNow );

            NameValueCollection additionalInformation = new NameValueCollection();
            additionalInformation.Add( "MachineName", Environment.MachineName );
            additionalInformation.Add( "AppDomainName", AppDomain.CurrentDomain.FriendlyName );
            additionalInformation.Add( "ThreadName", Thread.CurrentThread.Name );
            this.WriteAdditionalInfo( additionalInformation );

            int depth = 0;
            for ( Exception current = this.exception; current != null; current = current.InnerException )
            {
                if ( depth > 0 )
                {
                    this.writer.WriteLine( "Inner Exception ({0})", depth );
                }

                this.writer.WriteLine( "Type : {0}", current.GetType().AssemblyQualifiedName );
                this.writer.WriteLine( "Message : {0}", current.Message );
                this.writer.WriteLine( "Source : {0}", current.Source );
                this.WriteHelpLink( current.HelpLink );
                foreach ( PropertyInfo propertyInfo in current.GetType().GetProperties( BindingFlags.Public | BindingFlags.Instance ) )
                {
                    if ( Array.IndexOf( writtenProperties, propertyInfo.Name ) < 0 && propertyInfo.GetIndexParameters().Length == 0 )
                    {
                        object value;
                        try
                        {
                            value = propertyInfo.GetValue( current, null );
                        }
                        catch ( TargetInvocationException e )
                        {
                            // A getter that fails leaves its reason as the value.
                            value = e.InnerException.Message;
                        }

                        this.WritePropertyInfo( propertyInfo, value );
                    }
                }

                this.writer.WriteLine( "Stack Trace : {0}", current.StackTrace ?? "The stack trace is unavailable." );
                depth++;
            }
        }

        protected virtual void WriteDateTime( DateTime utcNow )
        {
            this.writer.WriteLine( "Timestamp : {0:u}", utcNow );
        }

        protected virtual void WriteAdditionalInfo( NameValueCollection additionalInformation )
        {
            this.writer.WriteLine( "Additional Info:" );
            foreach ( string name in additionalInformation.AllKeys )
            {
                this.writer.WriteLine( "{0} : {1}", name, additionalInformation[name] );
            }
        }

        protected virtual void WriteHelpLink( string helpLink )
        {
            this.writer.WriteLine( "Help link : {0}", helpLink );
        }

        protected virtual void WritePropertyInfo( PropertyInfo propertyInfo, object value )
        {
            this.writer.WriteLine( "{0} : {1}", propertyInfo.Name, value );
        }
    }
}
