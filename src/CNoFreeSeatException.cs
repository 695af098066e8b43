/*
 * Exception type that carries no message or data of its own.
 */
using System;

public class CNoFreeSeatException : Exception 
{
	public CNoFreeSeatException() : base() {}
}
