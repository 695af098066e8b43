/*
 * Exercises the UTest runner from xUnit. One test gets a service for this test assembly,
 * accumulates its results and replays them into a recording reporter to check the counts and the
 * failure's details. The other runs a module type directly and checks that a thrown non-assert
 * exception still lets the next test run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UTest;
using Xunit;
using Assert = Xunit.Assert;

namespace Game.Tests
{
    [Module("sample", "one passing and one failing test")]
    public class SampleModule : IDisposable
    {
        public void Dispose() { }

        [Test("passes", "")]
        public void Passes() { UTest.Assert.Equality(2, 1 + 1, "sum"); }

        [Test("fails", "")]
        public void Fails() { UTest.Assert.Truth(false, "must be true"); }
    }

    // Not a [Module], so the service's scan leaves it out; run on its own as a module instance.
    public class ThrowingModule : IDisposable
    {
        public void Dispose() { }

        [Test("throws", "")]
        public void Throws() { throw new InvalidOperationException("not an assert"); }

        [Test("passes", "")]
        public void Passes() { UTest.Assert.Truth(true, "true"); }
    }

    public class UTestTests
    {
        /// <summary>
        /// Keeps each assert failure and counts successes; every callback returns true, and
        /// exception reports are dropped.
        /// </summary>
        private class Recorder : IReporter
        {
            public List<AssertFailureReport> Failures = new List<AssertFailureReport>();
            public int Successes;
            public bool ReportFailure(AssertFailureReport report) { Failures.Add(report); return true; }
            public bool ReportFailure(UnhandledExceptionFailureReport report) { return true; }
            public bool ReportSuccess(string moduleName, string testName) { Successes++; return true; }
        }

        [Fact]
        public void ServiceRunsModuleCountsAndReports()
        {
            TestsService service = TestsService.GetTestService(typeof(SampleModule).Assembly);
            ITestResult result = TestResultFactory.Accumulate(service, false);

            Assert.Equal(1, result.Successes);
            Assert.Equal(1, result.Failures);

            Recorder reporter = new Recorder();
            Assert.True(result.Report(reporter));
            Assert.Equal(1, reporter.Successes);
            // Only Fails reports an assert failure, so exactly one is expected; its module name is
            // the [Module] name, not the class name.
            AssertFailureReport failure = Assert.Single(reporter.Failures);
            Assert.Equal(AssertType.TRUTH, failure.AssertType);
            Assert.Equal("must be true", failure.AssertMsg);
            Assert.Equal("sample", failure.ModuleName);
        }

        [Fact]
        public void AnExceptionOtherThanAnAssertCountsAsAFailureAndTheModuleRunsOn()
        {
            ITestResult result = new TestModuleInstance(typeof(ThrowingModule), "throwing").RunAllTests();

            // Throws counts as the failure and Passes still counts as a success, showing the
            // exception did not stop the module.
            Assert.Equal(1, result.Successes);
            Assert.Equal(1, result.Failures);
        }
    }
}
