/*
 * Empty report type that the unhandled-exception result hands to the reporter.
 */
namespace UTest
{
    public class UnhandledExceptionFailureReport 
    {
    }
}
