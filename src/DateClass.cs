/*
 * Game clock: the system's local time shifted by a settable Offset.
 */
using System;

public class DateClass
{
	public static TimeSpan Offset = TimeSpan.Zero;

	public static DateTime Now
	{
		get { return DateTime.Now + Offset; }
	}
}
