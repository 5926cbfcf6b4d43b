/*
 * Internal two-value enum for the AM or PM half of a twelve-hour time.
 */
namespace SyviVan.v1 
{
    internal enum AmPm
    {
        AM,
        PM
    }
}
