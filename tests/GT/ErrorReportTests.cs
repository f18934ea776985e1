/*
 * Tests how a chain of ManagedException objects, ending in an ordinary exception, is saved as an
 * XML error report, shown in ErrorReportDialog and turned into user messages built from resource
 * strings. Each test builds its chain from the outermost error inward and checks the output in
 * that same outer-to-inner order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using GT;
using Xunit;

namespace Tests.GT
{
    public class ErrorReportTests
    {
        [Fact]
        public void SavedReportKeepsTheErrorChain()
        {
            var root = new InvalidOperationException("socket closed");
            // The source path has a folder part, but the assertions below expect srcRef to hold
            // only rpc_core.cpp, the text after the last backslash.
            var rpc = new ManagedException(7, 80, "Connection failed", "rpc_stub\\rpc_core.cpp", 108, root);
            var top = new ManagedException(MANAGED_ERROR_CLASS.REMOTE_MANAGER, MANAGED_RETURN.FILE_OPEN_FAILED, "Open failed", "", rpc);

            string file = Path.GetTempFileName();
            try
            {
                // The report XML is written with the user's description and then loaded back from
                // disk, so the assertions check the file itself.
                GtErrors.WriteErrorReport(GtErrors.ManagedGetErrorReportXML(top), "what I did", file);
                var doc = new XmlDocument();
                doc.Load(file);
                XmlNodeList errors = doc.DocumentElement.SelectNodes("Error");
                // One Error element per link, in chain order: top, rpc, then the plain
                // InvalidOperationException at the end.
                Assert.Equal(3, errors.Count);
                // errClass holds the enum's integer value, not its name.
                Assert.Equal(((int)MANAGED_ERROR_CLASS.REMOTE_MANAGER).ToString(), errors[0].Attributes["errClass"].Value);
                // Each Error element's message is the text of its first child node.
                Assert.Equal("Connection failed", errors[1].FirstChild.Value);
                Assert.Equal(new[] { "7", "80", "rpc_core.cpp", "108" },
                    new[] { errors[1].Attributes["errClass"].Value, errors[1].Attributes["errCode"].Value, errors[1].Attributes["srcRef"].Value, errors[1].Attributes["srcLine"].Value });
                Assert.Equal("socket closed", errors[2].FirstChild.Value);
                Assert.Contains("what I did", doc.DocumentElement.SelectSingleNode("Description").InnerText);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void DialogListsTheChainWithClassAndCode()
        {
            var rpc = new ManagedException(7, 80, "Connection failed", "rpc_stub\\rpc_core.cpp", 108);
            var top = new ManagedException(MANAGED_ERROR_CLASS.IO, MANAGED_RETURN.FILE_OPEN_FAILED, "File Open Failed.", "", rpc);
            using (var dlg = new ErrorReportDialog(top, ErrorReportDialog.ERROR_TYPE.WARNING, false))
            {
                TreeView tree = dlg.Controls.OfType<TreeView>().Single();
                // Root nodes are the chain's messages, outermost first.
                Assert.Equal(new[] { "File Open Failed.", "Connection failed" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                // Under each message the dialog lists the class by name and the code as a plain
                // number, and class 7 is expected to read as System.
                Assert.Equal(new[] { "Error class: System", "Error code: 80" }, tree.Nodes[1].Nodes.Cast<TreeNode>().Select(n => n.Text));
                // The text box shows only the outermost message.
                Assert.Equal("File Open Failed.", dlg.Controls.OfType<TextBox>().Single().Text);
                Assert.EndsWith("Warning", dlg.Text);
            }
        }

        [Fact]
        public void PlainExceptionKeepsMessageAndStack()
        {
            ManagedException wrapped = null;
            string stack = null;
            try
            {
                ThrowPlain();
            }
            catch (Exception ex)
            {
                // The stack trace is copied before wrapping so that the wrapper's stack can be
                // compared with it.
                stack = ex.StackTrace;
                wrapped = new ManagedException(ex);
            }
            Assert.Equal("plain failure", wrapped.GetMsg());
            Assert.NotNull(stack);
            // The wrapper reports the caught exception's own stack trace, and its message also
            // serves as the user message.
            Assert.Equal(stack, wrapped.GetManagedStack());
            Assert.Equal("plain failure", wrapped.GetUserUnderstandableMessage());
        }

        private static void ThrowPlain()
        {
            throw new ArgumentException("plain failure");
        }

        [Fact]
        public void StringsAreFilledWithTheirArguments()
        {
            // FormatString looks up a resource string by id and fills in the argument, which the
            // expected text shows after the colon.
            Assert.Equal("An error occurred: disk full", Utility.FormatString((int)IDS.S_GENERIC_ERROR, "disk full"));
            Assert.Contains("/tmp/x", Utility.FormatString(30101, "/tmp/x"));
            Assert.NotEqual("", Utility.GetString(30000));

            // The list of strings is used as the message arguments, so both device ids must appear
            // in the user message.
            var mismatch = new ManagedException(MANAGED_ERROR_CLASS.ERROR_WARNING, MANAGED_RETURN.DEVICE_ID_MISMATCH, "Device differs",
                new List<string> { "0x8086:0x1", "0x10de:0x2" });
            Assert.Contains("0x8086:0x1", mismatch.GetUserUnderstandableMessage());
            Assert.Contains("0x10de:0x2", mismatch.GetUserUnderstandableMessage());

            var plain = new ManagedException(MANAGED_ERROR_CLASS.IO, MANAGED_RETURN.FILE_OPEN_FAILED, "File Open Failed.", "a.gpa");
            // Here the string argument is expected on a new line after the message.
            Assert.Equal("File Open Failed." + Environment.NewLine + "a.gpa", plain.GetUserUnderstandableMessage());
        }
    }
}
