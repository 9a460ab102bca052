/*
 * Lists the two severities ILoggerService accepts; Info is the default value, 0.
 */
namespace SelsaLor.Lifetime.Interfaces
{
    public enum LogLevelEnum
    {
        Info,
        Error
    }
}
