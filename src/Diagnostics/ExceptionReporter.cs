/*
 * Shows an exception's message in an error message box titled with the exception's type name,
 * optionally preceded by a caller-supplied line.
 */
using System;
using System.Windows.Forms;

namespace Diagnostics
{
	internal class ExceptionReporter
	{
		public static void Report( Exception e )
		{
			Report( e, string.Empty );
		}

		public static void Report( Exception e, string message )
		{
			string text = e.Message;
			if ( !string.IsNullOrEmpty( message ) )
			{
				text = message + "\r\n" + text;
			}

			MessageBox.Show( text, e.GetType().Name, MessageBoxButtons.OK, MessageBoxIcon.Error );
		}
	}
}
