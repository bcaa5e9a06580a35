/*
 * Warning event argument kinds and warning causes: NSE text and CJK fonts.
 */
using DordeRo.Configuration;

namespace DordeRo
{
	public enum WarningEventArgsType
	{
		WarningEventArgs,
		PdfAWarningEventArgs
	}

	public enum WarningType
	{
		NSEText,
		CJKFont
	}
}
