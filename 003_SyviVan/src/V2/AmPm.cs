/*
 * Internal two-value enum for the AM or PM half of a twelve-hour time.
 */
namespace SyviVan.V2
{
    internal enum AmPm
    {
        AM,
        PM
    }
}
