namespace UTest
{
    /// <summary>
    /// The outcome of one or more tests: counts, combining, and handing the details to a reporter.
    /// </summary>
    public interface ITestResult 
    {
        int Successes { get; }

        int Failures { get; }

        ITestResult Accumulate(ITestResult other);

        /// <summary>
        /// Returns false as soon as the reporter does.
        /// </summary>
        bool Report(IReporter reporter);
    }
}
