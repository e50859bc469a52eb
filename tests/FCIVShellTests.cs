/*
 * Drives the FCIV_Shell form through reflection. It sets its private text boxes and check boxes
 * and invokes its private handlers, then reads the result back from the output text box or from
 * the fciv.xml that Create leaves in the folder. Each test gets a fresh instance, because xUnit
 * constructs the class once per test. So every test starts with its own temporary folder holding
 * a.txt ("hello") and sub/b.txt ("world"), with the form pointed at both. Dispose then closes the
 * form and deletes the folder recursively.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace FCIVShell.Tests
{
    // Drives the form as the program joins it. Create and Verify need the built stand-in
    // fciv.exe on PATH and MONO_IOMAP=all, as the README's test command sets them.
    public class FCIVShellTests : IDisposable
    {
        const string HelloMD5 = "<MD5>XUFAKrxLKna5cZ2REBfFkg==</MD5>";
        const string HelloSHA1 = "<SHA1>qvTGHdzF6KLavt4PO0gs2a6pQ00=</SHA1>";

        readonly FCIV_Shell form = new FCIV_Shell();
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so each instance gets its own folder
        /// and parallel tests do not share files.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "fcivshell-" + Guid.NewGuid().ToString("N"));

        public FCIVShellTests()
        {
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            File.WriteAllText(Path.Combine(folder, "a.txt"), "hello");
            File.WriteAllText(Path.Combine(folder, "sub", "b.txt"), "world");
            Get<TextBox>("textBoxDirectory").Text = folder;
            Get<TextBox>("textBoxFilenameToTest").Text = Path.Combine(folder, "a.txt");
        }

        public void Dispose()
        {
            form.Dispose();
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// GetField returns null for a name that is not a private instance field, so a renamed
        /// field shows up as a NullReferenceException rather than a clear failure.
        /// </summary>
        T Get<T>(string field)
        {
            return (T)typeof(FCIV_Shell).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// With no args, as in Call("RunQuickTest"), an empty array is passed, which fits a
        /// parameterless method. Click handlers get a null sender and EventArgs.Empty.
        /// </summary>
        void Call(string method, params object[] args)
        {
            typeof(FCIV_Shell).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        string Output { get { return Get<TextBox>("textBoxStandardOutput").Text; } }

        string Create()
        {
            Call("buttonCreateVerificationFile_Click", null, EventArgs.Empty);
            // The create handler must not leave its fciv.tmp behind in the folder. The entry test
            // also checks that it never appears in the catalogue.
            Assert.False(File.Exists(Path.Combine(folder, "fciv.tmp")));
            return File.ReadAllText(Path.Combine(folder, "fciv.xml"));
        }

        [Fact]
        public void QuickTestShowsMd5AndSha1InAllThreeForms()
        {
            // This relies on both hash check boxes being ticked by default. The test below unticks
            // MD5 to show the section then disappears.
            Call("RunQuickTest");

            Assert.Contains("MD5:", Output);
            Assert.Contains("5D-41-40-2A-BC-4B-2A-76-B9-71-9D-91-10-17-C5-92", Output);
            Assert.Contains("5D41402ABC4B2A76B9719D911017C592", Output);
            Assert.Contains("XUFAKrxLKna5cZ2REBfFkg==", Output);
            Assert.Contains("AA-F4-C6-1D-DC-C5-E8-A2-DA-BE-DE-0F-3B-48-2C-D9-AE-A9-43-4D", Output);
            Assert.Contains("AAF4C61DDCC5E8A2DABEDE0F3B482CD9AEA9434D", Output);
            Assert.Contains("qvTGHdzF6KLavt4PO0gs2a6pQ00=", Output);
        }

        [Fact]
        public void QuickTestWithOnlySha1TickedHasNoMd5Section()
        {
            Get<CheckBox>("checkBoxTestWithMD5").Checked = false;

            Call("RunQuickTest");

            Assert.DoesNotContain("MD5:", Output);
            Assert.StartsWith("SHA1:", Output);
            Assert.Contains("qvTGHdzF6KLavt4PO0gs2a6pQ00=", Output);
        }

        [Fact]
        public void CreateWritesAnEntryPerFileWithNamesRelativeToTheFolder()
        {
            string xml = Create();

            // Names are relative to the folder because it is passed as -bp. The subfolder entry
            // uses the platform separator, so the expected name is built with
            // Path.DirectorySeparatorChar.
            Assert.Contains("<FILE_ENTRY><name>a.txt</name>" + HelloMD5 + HelloSHA1 + "</FILE_ENTRY>", xml);
            Assert.Contains("<FILE_ENTRY><name>sub" + Path.DirectorySeparatorChar + "b.txt</name>", xml);
            Assert.DoesNotContain("fciv.tmp", xml);
        }

        [Fact]
        public void CreateWithoutRecursionLeavesTheSubfolderOut()
        {
            // Recursion is on by default, as the entry test above finds sub/b.txt.
            Get<CheckBox>("checkBoxCreateRecursively").Checked = false;

            string xml = Create();

            Assert.Contains("<name>a.txt</name>", xml);
            Assert.DoesNotContain("b.txt", xml);
        }

        [Fact]
        public void CreateWithOnlyMd5TickedHoldsNoSha1()
        {
            Get<CheckBox>("checkBoxUseSha1").Checked = false;

            string xml = Create();

            Assert.Contains("<name>a.txt</name>" + HelloMD5 + "</FILE_ENTRY>", xml);
            Assert.DoesNotContain("<SHA1>", xml);
        }

        [Fact]
        public void VerifyNamesTheChangedAndTheDeletedFile()
        {
            Create();
            Call("buttonVerifySelectedDirectory_Click", null, EventArgs.Empty);
            Assert.DoesNotContain("a.txt", Output);

            File.WriteAllText(Path.Combine(folder, "a.txt"), "changed");
            File.Delete(Path.Combine(folder, "sub", "b.txt"));
            Call("buttonVerifySelectedDirectory_Click", null, EventArgs.Empty);

            Assert.Contains("a.txt", Output);
            Assert.Contains("b.txt", Output);
        }

        [Fact]
        public void VerifyOfAFolderWithManyMissingFilesShowsThemAll()
        {
            // More output than a pipe holds: the tool blocks on it unless both streams are read.
            string[] names = new string[400];
            for (int i = 0; i < names.Length; i++)
            {
                // The D3 prefix keeps the ordinal sort in the same order as i, so names[399] is
                // the last entry. Each name is 203 characters, so 400 "Missing:" lines come to
                // roughly 85,000 characters.
                names[i] = i.ToString("D3") + new string('x', 200);
                File.WriteAllText(Path.Combine(folder, names[i]), "");
            }
            Create();
            foreach (string name in names)
                File.Delete(Path.Combine(folder, name));

            Call("buttonVerifySelectedDirectory_Click", null, EventArgs.Empty);

            // Finding the last file's line shows that the whole of the tool's output reached the
            // text box.
            Assert.Contains(names[399], Output);
        }
    }
}
