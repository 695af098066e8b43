namespace UTest
{
    /// <summary>
    /// Handed in by the caller; receives each result's details. Returning false stops the report.
    /// </summary>
    public interface IReporter 
    {
        bool ReportFailure(AssertFailureReport report);

        bool ReportFailure(UnhandledExceptionFailureReport report);

        bool ReportSuccess(string moduleName, string testName);
    }
}
