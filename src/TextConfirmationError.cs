/*
 * Flag set of text errors; short and big can combine into 3, and NONE is 0.
 */
using System;

[Flags]
public enum TextConfirmationError
{
	NONE = 0,
	TEXT_IS_SHORT = 1,
	TEXT_IS_BIG = 2
}
