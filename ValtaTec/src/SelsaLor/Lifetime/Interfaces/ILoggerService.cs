/*
 * Defines a logging contract with one method that writes a message at a given LogLevelEnum
 * severity.
 */
namespace SelsaLor.Lifetime.Interfaces
{
    public interface ILoggerService
    {
        void WriteToLogLevel(string message, LogLevelEnum level);
    }
}
