using System;
using System.Collections.Generic;
using System.Reflection;
using NUnit.Framework.Api;
using NUnit.Framework.Interfaces;
using NUnit.Framework.Internal;

namespace CW.Tests
{
    // Runs this assembly's tests in-process on the main thread, so that Application.StartupPath
    // is this folder, where KeyCode.ini lies. With a category as argument, runs only that one;
    // without, all the others.
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            NUnitTestAssemblyRunner runner = new NUnitTestAssemblyRunner(new DefaultTestAssemblyBuilder());
            runner.Load(Assembly.GetExecutingAssembly(), new Dictionary<string, object> { { "NumberOfTestWorkers", 0 } });
            String filter = args.Length > 0 ? "<cat>" + args[0] + "</cat>" : "<not><cat>Update</cat></not>";
            ITestResult result = runner.Run(TestListener.NULL, TestFilter.FromXml("<filter>" + filter + "</filter>"));
            printFailures(result);
            Console.WriteLine(result.PassCount + " passed, " + result.FailCount + " failed");
            return result.FailCount == 0 && result.PassCount > 0 ? 0 : 1;
        }

        private static void printFailures(ITestResult result)
        {
            if (!result.HasChildren && result.ResultState.Status == TestStatus.Failed)
            {
                Console.WriteLine("FAILED " + result.FullName + ": " + result.Message + "\n" + result.StackTrace);
            }
            foreach (ITestResult child in result.Children)
            {
                printFailures(child);
            }
        }
    }
}
