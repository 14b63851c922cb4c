using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit.Sdk;

[assembly: Tests.UiFaults]

namespace Tests
{
    /// <summary>
    /// An exception on a window's message loop is recorded and fails the test that is running. Without a
    /// ThreadException handler Mono prints it and calls Application.Exit, after which no later test gets its boxes.
    /// </summary>
    public class UiFaultsAttribute : BeforeAfterTestAttribute
    {
        private static readonly List<Exception> lstFaults = new List<Exception>();

        static UiFaultsAttribute()
        {
            Application.ThreadException += (s, e) => { lock (lstFaults) lstFaults.Add(e.Exception); };
        }

        public override void Before(MethodInfo methodUnderTest)
        {
            lock (lstFaults) lstFaults.Clear();
        }

        public override void After(MethodInfo methodUnderTest)
        {
            lock (lstFaults)
            {
                if (lstFaults.Count == 0) return;
                var ex = new AggregateException("on a window's message loop during " + methodUnderTest.Name, lstFaults);
                lstFaults.Clear();
                throw ex;
            }
        }
    }
}
