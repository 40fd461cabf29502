/*
 * Runs MSTest-style tests inside the running WinUI app and then exits it. RunTestsHeadlessAsync
 * resets the log and result files, gets test cases from DiscoverTestCases, runs them through
 * ExecuteTestsAsync, and writes a log summary, a TRX-style XML file and a one-line result file.
 * DiscoverTestCases finds tests by reflection over fixed assembly paths, matching attributes by
 * full type name. Each test runs up to three times in RunSingleTestWithRetries, with a fresh
 * instance per attempt. AppendLog is called from parallel workers and serializes its writes with a
 * shared lock.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;

namespace LanviTix.WinUI.Presentation.TestSupport;

internal static class HeadlessTests
{
    /// <summary>
    /// Retries after the first failed run, so with 2 a test runs at most three times.
    /// </summary>
    private const int MaxTestRetries = 2;
    /// <summary>
    /// Shared by every AppendLog call, because Parallel.ForEach workers log at the same time.
    /// </summary>
    private static readonly object _logLock = new();

    /// <summary>
    /// True only when one of the process arguments is exactly "--run-tests".
    /// </summary>
    internal static bool IsHeadlessTestRun =>
        Environment.GetCommandLineArgs().Contains("--run-tests");

    #region Paths

    private const string TrxPath = @"C:\src\acme\git\LanviTix-WinUI\_build\CI\TestResults.trx";

    /// <summary>
    /// Loaded in this order; a missing file stops discovery with FileNotFoundException.
    /// </summary>
    internal static readonly string[] TestAssemblyPaths =
    [
        @"C:\src\acme\git\LanviTix-WinUI\_build\x64\Release-Tectonic-Nuget\lanvitix.winui.common.test\bin\lanvitix.winui.common.test.dll",
        @"C:\src\acme\git\LanviTix-WinUI\_build\x64\Release-Tectonic-Nuget\lanvitix.winui.services.test\bin\lanvitix.winui.services.test.dll",
        @"C:\src\acme\git\LanviTix-WinUI\_build\x64\Release-Tectonic-Nuget\lanvitix.winui.presentation.test\bin\lanvitix.winui.presentation.test.dll",
    ];

    private const string TestLogDirectory = @"C:\src\acme\git\LanviTix-WinUI\_build\CI\";
    private const string TestLogPath = @"C:\src\acme\git\LanviTix-WinUI\_build\CI\TestLive.log";
    private const string TestResultPath = @"C:\src\acme\git\LanviTix-WinUI\_build\CI\TestResults.txt";

    #endregion

    internal static async Task RunTestsHeadlessAsync()
    {
        // Fixed to true, so tests always go through Parallel.ForEach here.
        var enableParallel = true;
        try
        {
            // Ensure output directory exists
            Directory.CreateDirectory(Path.GetDirectoryName(TestLogPath)!);
            // Overwrites any earlier log, so the log covers only this run.
            File.WriteAllText(TestLogPath, $"=== Starting Packaged Tests ==={Environment.NewLine}");
            // Empties the result file, so an earlier run's result does not survive if this run
            // stops before the final write.
            File.WriteAllText(TestResultPath, string.Empty);

            // ToList forces the lazy discovery here, inside the try, so a missing assembly ends up
            // in the catch below.
            var testCases = DiscoverTestCases().ToList();
            AppendLog($"Discovered {testCases.Count} test(s)");

            // Execute tests
            var results = await ExecuteTestsAsync(testCases, enableParallel);

            // Write summary
            WriteSummary(results);

            // Write TRX results
            WriteTrx(results);

            // Written last, so a SUCCESS or ERROR line here means every earlier step finished.
            File.WriteAllText(TestResultPath, BuildFinalResultSummary(results));
        }
        catch (Exception ex)
        {
            AppendLog($"FATAL ERROR: {ex}");
            // Any exception up to this point, including discovery failures, leaves "ERROR:" plus
            // the exception text in the result file.
            File.WriteAllText(TestResultPath, $"ERROR: {ex}");
        }

        // Exits the app on both the success and the error path.
        Application.Current.Exit();
    }

    /// <summary>
    /// Yields one case per public instance method that carries the test-method attribute, matched
    /// by full type name so that no compile-time reference to the test framework is needed.
    /// </summary>
    private static IEnumerable<TestCaseInfo> DiscoverTestCases()
    {
        foreach (var path in TestAssemblyPaths)
        {
            if (!File.Exists(path))
            {
                throw new FileNotFoundException($"Test assembly not found: {path}");
            }

            var asm = Assembly.LoadFrom(path);

            foreach (var type in asm.GetTypes())
            {
                var isTestClass = type.GetCustomAttributes(true).Any(attr => attr.GetType().FullName ==
                    "Microsoft.VisualStudio.TestTools.UnitTesting.TestClassAttribute");

                var testClassMethods = type
                    .GetMethods(BindingFlags.Instance | BindingFlags.Public);
                var testMethods = testClassMethods.Where(m => m.GetCustomAttributes(true)
                    .Any(attr => attr.GetType().FullName ==
                        "Microsoft.VisualStudio.TestTools.UnitTesting.TestMethodAttribute")).ToList();

                // A type with test methods runs even without the test-class attribute. Public
                // instance methods count, including inherited ones, and abstract types are
                // skipped.
                if (!type.IsAbstract && (isTestClass || testMethods.Count != 0))
                {
                    // A class that has the test-class attribute but no matching methods yields
                    // nothing.
                    foreach (var method in testMethods)
                    {
                        yield return new TestCaseInfo
                        {
                            AssemblyPath = path,
                            TestClass = type,
                            TestMethod = method,
                        };
                    }
                }
            }
        }
    }

    internal sealed class TestCaseInfo
    {
        public string AssemblyPath { get; init; } = "";
        public Type TestClass { get; init; } = null!;
        public MethodInfo TestMethod { get; init; } = null!;
        /// <summary>
        /// For example "Ns.MyTests.Adds", built from the type's full name and the method name.
        /// </summary>
        public string FullyQualifiedName => $"{TestClass.FullName}.{TestMethod.Name}";
    }

    internal sealed class TestResultInfo
    {
        public TestCaseInfo TestCase { get; init; } = null!;
        public bool Passed { get; set; }
        /// <summary>
        /// Number of runs made: 1 to 3.
        /// </summary>
        public int Attempts { get; set; }
        public string? ErrorMessage { get; set; }
        public TimeSpan Duration { get; set; }
    }

    /// <summary>
    /// Parallel.ForEach blocks until all tests finish, so the returned task is already complete.
    /// The caller's thread also runs tests.
    /// </summary>
    private static Task<List<TestResultInfo>> ExecuteTestsAsync(List<TestCaseInfo> testCases, bool enableParallel)
    {
        // A ConcurrentBag because workers add results concurrently; the list it produces does not
        // follow the discovery order.
        var results = new ConcurrentBag<TestResultInfo>();

        Action<TestCaseInfo> runTest = (test) =>
        {
            var result = RunSingleTestWithRetries(test);
            results.Add(result);
        };

        if (enableParallel)
        {
            Parallel.ForEach(testCases, new ParallelOptions { MaxDegreeOfParallelism = Environment.ProcessorCount }, runTest);
        }
        else
        {
            foreach (var test in testCases)
            {
                runTest(test);
            }
        }

        return Task.FromResult(results.ToList());
    }

    /// <summary>
    /// Example: attempt 1 fails, attempt 2 passes, giving Passed true, Attempts 2 and the log line
    /// "Passed (after retry 1)". ErrorMessage still holds the first failure, and Duration covers
    /// only the last attempt.
    /// </summary>
    private static TestResultInfo RunSingleTestWithRetries(TestCaseInfo test)
    {
        var result = new TestResultInfo { TestCase = test, Attempts = 0 };
        var attempt = 0;
        var sw = new Stopwatch();

        while (attempt <= MaxTestRetries)
        {
            attempt++;
            sw.Restart();

            try
            {
                RunSingleTestOnce(test);
                sw.Stop();

                result.Passed = true;
                result.Attempts = attempt;
                result.Duration = sw.Elapsed;
                if (attempt == 1)
                {
                    AppendLog($"Passed: {test.FullyQualifiedName}");
                }
                else
                {
                    AppendLog($"Passed (after retry {attempt - 1}): {test.FullyQualifiedName}");
                }
                return result;
            }
            catch (Exception ex)
            {
                sw.Stop();
                result.Passed = false;
                result.Attempts = attempt;
                result.Duration = sw.Elapsed;
                result.ErrorMessage = ex.ToString();

                AppendLog($"Failed (attempt {attempt}): {test.FullyQualifiedName}");
                AppendLog($"Error: {ex.GetType().Name}: {ex.Message}");

                // After the third attempt (attempt 3 > 2) the last failure is returned.
                if (attempt > MaxTestRetries)
                {
                    break;
                }
            }
        }

        return result;
    }

    /// <summary>
    /// Activator.CreateInstance needs a parameterless constructor. Each call builds a new instance,
    /// so a retry never sees state left by a failed attempt.
    /// </summary>
    private static void RunSingleTestOnce(TestCaseInfo test)
    {
        var instance = Activator.CreateInstance(test.TestClass)
            ?? throw new InvalidOperationException($"Could not create instance of {test.TestClass.FullName}");

        // Fully qualified name for TestInitialize attribute to avoid requiring reference at compile time
        var testInitializeAttr = "Microsoft.VisualStudio.TestTools.UnitTesting.TestInitializeAttribute";

        // Includes non-public methods, unlike discovery, which sees only public ones.
        var setupMethods = test.TestClass.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            .Where(m => m.GetCustomAttributes(true).Any(attr => attr.GetType().FullName == testInitializeAttr))
            .ToList();

        var testCleanupAttr = "Microsoft.VisualStudio.TestTools.UnitTesting.TestCleanupAttribute";

        var cleanupMethods = test.TestClass.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            .Where(m => m.GetCustomAttributes(true).Any(attr => attr.GetType().FullName == testCleanupAttr))
            .ToList();

        try
        {
            // An exception from a setup method skips the test, but the cleanup below still runs.
            foreach (var setup in setupMethods)
            {
                InvokeAndWait(setup, instance);
            }

            InvokeAndWait(test.TestMethod, instance);
        }
        finally
        {
            foreach (var cleanup in cleanupMethods)
            {
                // Cleanup is invoked directly and its exceptions are discarded, so only setup and
                // the test decide the outcome.
                try { cleanup.Invoke(instance, null); } catch { }
            }
        }
    }

    /// <summary>
    /// Runs on the thread pool: the UI thread takes part in Parallel.ForEach, and an async test
    /// resuming on it while it blocks here would never finish.
    /// </summary>
    private static void InvokeAndWait(MethodInfo method, object instance)
    {
        // A method that returns no Task counts as done once Invoke returns. GetResult rethrows an
        // async test's own exception, while a synchronous throw arrives wrapped in
        // TargetInvocationException.
        Task.Run(() => method.Invoke(instance, null) as Task ?? Task.CompletedTask).GetAwaiter().GetResult();
    }

    private static void WriteSummary(List<TestResultInfo> results)
    {
        var total = results.Count;
        var passed = results.Count(r => r.Passed);
        var failed = total - passed;

        AppendLog($"=== Test Summary ===");
        AppendLog($"Total: {total}, Passed: {passed}, Failed: {failed}");
    }

    /// <summary>
    /// For example, 10 results with 2 failures give "ERROR: 2 of 10 tests failed."; an empty list
    /// gives "SUCCESS: 0 tests, all passed."
    /// </summary>
    private static string BuildFinalResultSummary(List<TestResultInfo> results)
    {
        var total = results.Count;
        var passed = results.Count(r => r.Passed);
        var failed = total - passed;

        if (failed == 0)
        {
            return $"SUCCESS: {total} tests, all passed.";
        }

        return $"ERROR: {failed} of {total} tests failed.";
    }

    private static void WriteTrx(List<TestResultInfo> results)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(TrxPath)!);
        // Passing false overwrites the file from any earlier run.
        using var sw = new StreamWriter(TrxPath, false);
        sw.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
        sw.WriteLine("<TestRun>");

        foreach (var r in results)
        {
            var outcome = r.Passed ? "Passed" : "Failed";
            // SecurityElement.Escape turns XML special characters such as < and & into entities. A
            // duration of 1.2345 s is written as 1.235.
            sw.WriteLine($"  <UnitTestResult testName=\"{SecurityElement.Escape(r.TestCase.FullyQualifiedName)}\" outcome=\"{outcome}\" duration=\"{r.Duration.TotalSeconds:F3}\">");
            // Only failed results carry error output; a test that passed on retry shows no earlier
            // error.
            if (!r.Passed && !string.IsNullOrEmpty(r.ErrorMessage))
            {
                sw.WriteLine("    <Output>");
                sw.WriteLine($"      <ErrorInfo><Message>{SecurityElement.Escape(r.ErrorMessage)}</Message></ErrorInfo>");
                sw.WriteLine("    </Output>");
            }
            sw.WriteLine("  </UnitTestResult>");
        }

        sw.WriteLine("</TestRun>");
    }

    private static void AppendLog(string message)
    {
        // Local time to the millisecond, for example "2024-01-02 03:04:05.678".
        var timestamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
        var line = $"[{timestamp}] {message}{Environment.NewLine}";

        lock (_logLock)
        {
            // Recreates the directory each time, so logging still works if the folder is removed
            // during the run.
            Directory.CreateDirectory(Path.GetDirectoryName(TestLogPath)!);
            File.AppendAllText(TestLogPath, line);
        }
    }
}
