/*
 * Exception type declaring no members beyond those inherited from Exception.
 */
using System;

internal class XcExcepotion : Exception
{
}
