/*
 * Formats an exception as text through the Enterprise Library TextExceptionFormatter, but
 * overrides four of its write hooks with empty bodies, so additional information, the help link,
 * the timestamp and property values produce no output while the rest of the base formatting is
 * kept.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using System.IO;
using System.Collections.Specialized;
using System.Reflection;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.TextFormatters;
	
namespace Rendario.Applications.SAL.Infrastructure
{
	/// <summary>
	/// Class that formats an exception in a textual format for logging
	/// </summary>
	public class VerboseTextExceptionFormatter: TextExceptionFormatter
	{
        public VerboseTextExceptionFormatter(TextWriter writer, Exception exception)
            : base(writer, exception)
		{				
		}
		
		protected override void WriteAdditionalInfo(NameValueCollection additionalInformation)
		{
		}
		
		protected override void WriteHelpLink(string helpLink)
		{
		}
		
		protected override void WriteDateTime(DateTime utcNow)
		{
		}

		protected override void WritePropertyInfo(PropertyInfo propertyInfo, object value)
		{
		}
	}    
}
