/*
 * Wraps the command-line fciv.exe tool in a form. One button runs it to hash a chosen folder into
 * fciv.xml, another runs it to check that folder against its fciv.xml, and a third path hashes a
 * single file in-process with MD5 and SHA1. Each fciv run builds its arguments from a template by
 * replacing PJW placeholders with the folder, hash switch and recursion switch. It then starts the
 * process hidden with both output streams redirected and shows what it printed in the two
 * read-only text boxes. Every action first disables the inputs with SoftwareControlsLock and must
 * call SoftwareControlsUnlock on each exit path.
 */
using System;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading.Tasks;


namespace FCIVShell
{
    public partial class FCIV_Shell : Form
    {
        public FCIV_Shell()
        {
            // Builds the controls and wires each button's Click to the handlers below.
            InitializeComponent();
        }

        /// <summary>
        /// Clears both output boxes, then copies the picked folder into the directory box only on
        /// OK; cancelling keeps the previous text.
        /// </summary>
        private void buttonChangeDirectory_Click(object sender, EventArgs e)
        {
            textBoxStandardOutput.Text = "";
            textBoxStandardError.Text = "";
            DialogResult dr = folderBrowserDialog1.ShowDialog();

            if (dr == DialogResult.OK)
            {
                textBoxDirectory.Text = folderBrowserDialog1.SelectedPath;
            }

        }

        /// <summary>
        /// Hashes the chosen folder into fciv.xml in this order: validate the folder, refuse if
        /// fciv.xml or fciv.tmp already exists, run fciv to write fciv.tmp, then filter it and copy
        /// it into fciv.xml. Runs synchronously on the UI thread, so the form does not respond
        /// until fciv exits and the file work is done.
        /// </summary>
        private void buttonCreateVerificationFile_Click(object sender, EventArgs e)
        {
            string fciv_xml = "";
            string fciv_tmp = "";
            string fciv_xml_actual_contents = "";
            string selected_directory = textBoxDirectory.Text.Trim();
            textBoxStandardOutput.Text = "";
            textBoxStandardError.Text = "";
            string temp_text = "";

            // Inputs stay disabled until SoftwareControlsUnlock; each early return below calls it
            // first so the form is not left locked.
            SoftwareControlsLock();

            if (selected_directory == "")
            {
                MessageBox.Show("Select Directory", "Select Directory");
                textBoxDirectory.Focus();
                // Yellow marks the field in error; it goes back to white only once a later run
                // gets past the empty-text check.
                textBoxDirectory.BackColor = Color.Yellow;
                SoftwareControlsUnlock();
                textBoxDirectory.Focus();
                return;
            }
            else
            {
                textBoxDirectory.BackColor = Color.White;
            }

            if (!Directory.Exists(selected_directory))
            {
                MessageBox.Show("Directory doesn't exist", "Directory doesn't exist");
                textBoxDirectory.Focus();
                textBoxDirectory.BackColor = Color.Yellow;
                SoftwareControlsUnlock();
                textBoxDirectory.Focus();
                return;
            }

            // Strips a trailing backslash unless the path ends in ":\", so a drive root such as
            // "C:\" keeps its slash, while "data\" or "C:\my data\" loses it before "\fciv.xml" is
            // appended and before the folder is quoted, where it would escape the closing quote.
            if (  (!selected_directory.EndsWith(":\\"))  &&   ((selected_directory.IndexOf('\\', selected_directory.Length - 1)) > -1))
            {
                selected_directory = selected_directory.Substring(0, selected_directory.Length - 1);
            }


            fciv_xml = selected_directory + "\\fciv.xml";
            fciv_tmp = selected_directory + "\\fciv.tmp";

            // Both checks refuse to overwrite: an existing fciv.xml, or a fciv.tmp left from an
            // earlier run, must be deleted by hand before a new list can be made.
            if (File.Exists(fciv_xml))
            {
                string temp_disp = "";
                temp_disp = "Hash file already exists. If you want to re-generate, manually delete ";
                temp_disp += fciv_xml;
                MessageBox.Show(temp_disp, "Hash file already exists.");
                SoftwareControlsUnlock();
                textBoxDirectory.Focus();
                return;
            }

            if (File.Exists(fciv_tmp))
            {
                string temp_disp = "";
                temp_disp = "Hash file already exists. If you want to re-generate, manually delete ";
                temp_disp += fciv_tmp;
                MessageBox.Show(temp_disp, "Hash file already exists.");
                SoftwareControlsUnlock();
                textBoxDirectory.Focus();
                return;
            }
            {
                try
                {
                    using (Process process1 = new Process())
                    {
                        string fciv_exe = "";
                        // Template for fciv's arguments. PJWRECURSIVE and PJWHASHMETHOD sit side
                        // by side, so "-r " followed by "-md5" gives "-r -md5", while the
                        // non-recursive " " leaves just a space. The list goes to fciv.tmp rather
                        // than fciv.xml so it can be filtered before the final file exists.
                        string fciv_parameters = "PJWQUOTEDFOLDER -bp PJWQUOTEDFOLDER PJWRECURSIVEPJWHASHMETHOD -wp -xml \"PJWFOLDER\\fciv.tmp\"";
                        string hash_method = "";
                        string recursive_option = "";
                        string quoted_folder = "";
                        string standardoutput = "";
                        string standarderror = "";
                        string temp_result = "";

                        // With both boxes cleared this falls back to "-both", the same as both
                        // ticked, so fciv always gets a hash switch.
                        if ((checkBoxUseMD5.Checked) && (checkBoxUseSha1.Checked))
                        {
                            hash_method = "-both";
                        }
                        else if (checkBoxUseMD5.Checked)
                        {
                            hash_method = "-md5";
                        }
                        else if (checkBoxUseSha1.Checked)
                        {
                            hash_method = "-sha1";
                        }
                        else
                        {
                            hash_method = "-both";
                        }

                        if (checkBoxCreateRecursively.Checked)
                        {
                            recursive_option = "-r ";
                        }
                        else
                        {
                            recursive_option = " ";
                        }

                        if (selected_directory.Contains(' ')) // if the directory name has a space in it, then pass the name in double quotes
                        {
                            quoted_folder = "\"";
                            quoted_folder += selected_directory;
                            quoted_folder += "\"";
                        }
                        else
                        {
                            quoted_folder += selected_directory;
                        }

                        // Only a quoted or bare path with no directory separator at all gets one
                        // appended, e.g. a relative "data" becomes "data\" on Windows.
                        if ((quoted_folder.IndexOf(Path.DirectorySeparatorChar, 0)) < 0)
                        {
                            quoted_folder += Path.DirectorySeparatorChar;
                        }

                        fciv_exe = "fciv.exe";
                        // Worked example for "C:\data" with recursion and both hashes: the
                        // arguments become C:\data -bp C:\data -r -both -wp -xml
                        // "C:\data\fciv.tmp".
                        fciv_parameters = fciv_parameters.Replace("PJWFOLDER", selected_directory);
                        fciv_parameters = fciv_parameters.Replace("PJWHASHMETHOD", hash_method);
                        fciv_parameters = fciv_parameters.Replace("PJWRECURSIVE", recursive_option);
                        fciv_parameters = fciv_parameters.Replace("PJWQUOTEDFOLDER", quoted_folder);
                        // For the root "C:\" the output path first reads "C:\\fciv.tmp"; this
                        // collapses the doubled backslash after the colon to give "C:\fciv.tmp".
                        fciv_parameters = fciv_parameters.Replace(":\\\\", ":\\"); // Correction for the root of C drive

                        // UseShellExecute must be false for standard output and error to be
                        // redirected; CreateNoWindow and Hidden keep a console window from
                        // appearing.
                        process1.StartInfo.UseShellExecute = false;
                        process1.StartInfo.RedirectStandardError = true;
                        process1.StartInfo.RedirectStandardOutput = true;
                        process1.StartInfo.CreateNoWindow = true;
                        process1.StartInfo.FileName = fciv_exe;
                        process1.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        process1.StartInfo.Arguments = fciv_parameters;
                        // If fciv.exe cannot be found or started, Start throws, and the catch
                        // below shows the message, unlocks the form and returns.
                        process1.Start();

                        // Standard error is read on its own task while standard output is read
                        // here, so the tool never blocks on a full pipe that nobody empties.
                        Task standarderror_reader = Task.Run(() =>
                        {
                            string error_line = process1.StandardError.ReadLine();
                            while (error_line != null)
                            {
                                standarderror += error_line;
                                standarderror += "\r\n";
                                error_line = process1.StandardError.ReadLine();
                            }
                        });


                        // ReadLine returns null only when fciv closes its output, so this loop
                        // ends once the tool has finished writing; each line is rejoined with CRLF
                        // so the multiline box shows it on its own row.
                        temp_result = process1.StandardOutput.ReadLine();
                        while (temp_result != null)
                        {
                            standardoutput += temp_result;
                            standardoutput += "\r\n";
                            temp_result = process1.StandardOutput.ReadLine();
                        }

                        // The error task is awaited before standarderror is read, so its text is
                        // complete; WaitForExit then lets the process end before the using block
                        // disposes it.
                        standarderror_reader.Wait();
                        process1.WaitForExit();
                        textBoxStandardError.Text = standarderror;
                        textBoxStandardOutput.Text = standardoutput;
                    }
                }
                catch (Exception ex1)
                {
                    string temp_disp = "Be sure that FCIV.exe is installed in the same directory that this software is.\n\n";
                    temp_disp += ex1.Message;
                    MessageBox.Show(temp_disp);
                    // Returning here skips the post-processing step, so no fciv.xml is made after
                    // a run that failed to start.
                    SoftwareControlsUnlock();
                    return;
                }

                try
                {
                    // A missing fciv.tmp throws here and is shown by the catch below. An empty
                    // file leaves the contents as "" because Peek returns -1.
                    FileStream fileStream_fciv_tmp = new FileStream(fciv_tmp, FileMode.Open, FileAccess.Read, FileShare.Read);
                    StreamReader sr_fciv_tmp = new StreamReader(fileStream_fciv_tmp);
                    if (sr_fciv_tmp.Peek() > -1)
                    {
                        fciv_xml_actual_contents = sr_fciv_tmp.ReadToEnd();
                    }
                    sr_fciv_tmp.Close();
                    fileStream_fciv_tmp.Close();

                    // Drops entries for recycle-bin paths and for fciv.tmp itself, which can
                    // appear because fciv writes that file inside the folder being hashed.
                    fciv_xml_actual_contents = RemoveBetween(fciv_xml_actual_contents, "<FILE_ENTRY><name>$RECYCLE", "</FILE_ENTRY>");
                    fciv_xml_actual_contents = RemoveBetween(fciv_xml_actual_contents, "<FILE_ENTRY><name>fciv.tmp", "</FILE_ENTRY>");


                    // FileMode.Create truncates any existing file. StreamWriter with Encoding.UTF8
                    // writes a byte order mark, which the StreamReader below detects and strips,
                    // so the read-back string can equal the one written.
                    FileStream fileStream_fciv_xml = new FileStream(fciv_xml, FileMode.Create, FileAccess.Write, FileShare.Read);
                    StreamWriter sw_fciv_xml = new StreamWriter(fileStream_fciv_xml, Encoding.UTF8);
                    sw_fciv_xml.Write(fciv_xml_actual_contents);
                    sw_fciv_xml.Close();
                    fileStream_fciv_xml.Close();

                    // Reads fciv.xml back and compares it with what was written. fciv.tmp is
                    // deleted only on an exact match; otherwise it is kept and a message is shown.
                    FileStream fileStream_fciv_test = new FileStream(fciv_xml, FileMode.Open, FileAccess.Read, FileShare.Read);
                    StreamReader sr_fciv_test = new StreamReader(fileStream_fciv_test);
                    if (sr_fciv_test.Peek() > -1)
                    {
                        temp_text = sr_fciv_test.ReadToEnd();
                    }
                    sr_fciv_test.Close();
                    fileStream_fciv_test.Close();
                    if (temp_text == fciv_xml_actual_contents)
                    {
                        File.Delete(fciv_tmp);
                    }
                    else
                    {
                        MessageBox.Show("File corruption occurred when creating fciv.xml file");
                    }

                }
                catch (Exception ex2)
                {
                    MessageBox.Show(ex2.Message);
                }
            }
            SoftwareControlsUnlock();

        }

        /// <summary>
        /// Removes every match that starts with begin and ends at the nearest following end, both
        /// markers included; both are escaped so characters such as $ count as plain text. Because
        /// . does not match a newline, a match cannot span lines. Example:
        /// "a&lt;X&gt;b&lt;/Y&gt;c&lt;X&gt;d&lt;/Y&gt;" with begin "&lt;X&gt;" and end "&lt;/Y&gt;"
        /// returns "ac".
        /// </summary>
        public string RemoveBetween(string s, string begin, string end)
        {
            Regex regex = new Regex(String.Format("{0}(.*?){1}", Regex.Escape(begin), Regex.Escape(end)));
            return regex.Replace(s, string.Empty);
        }

        /// <summary>
        /// Disables all eleven input controls so nothing can be changed or started while a run is
        /// in progress; the output boxes are left as they are.
        /// </summary>
        public void SoftwareControlsLock()
        {
            buttonCreateVerificationFile.Enabled    = false;
            buttonVerifySelectedDirectory.Enabled   = false;
            textBoxDirectory.Enabled                = false;
            checkBoxUseMD5.Enabled                  = false;
            checkBoxUseSha1.Enabled                 = false;
            buttonChangeDirectory.Enabled           = false;
            checkBoxCreateRecursively.Enabled       = false;
            textBoxFilenameToTest.Enabled           = false;
            buttonFilenameToTest.Enabled            = false;
            checkBoxTestWithMD5.Enabled             = false;
            checkBoxTestWithSha1.Enabled            = false;

        }

        /// <summary>
        /// Re-enables exactly the controls that SoftwareControlsLock disables; calling it twice has
        /// no further effect.
        /// </summary>
        public void SoftwareControlsUnlock()
        {
            buttonCreateVerificationFile.Enabled    = true;
            buttonVerifySelectedDirectory.Enabled   = true;
            textBoxDirectory.Enabled                = true;
            checkBoxUseMD5.Enabled                  = true;
            checkBoxUseSha1.Enabled                 = true;
            buttonChangeDirectory.Enabled           = true;
            checkBoxCreateRecursively.Enabled       = true;
            textBoxFilenameToTest.Enabled           = true;
            buttonFilenameToTest.Enabled            = true;
            checkBoxTestWithMD5.Enabled             = true;
            checkBoxTestWithSha1.Enabled            = true;

        }

        /// <summary>
        /// Runs fciv against the folder's existing fciv.xml and shows its report; this handler
        /// writes no file. Validation mirrors the create handler, except that only fciv.xml has to
        /// exist.
        /// </summary>
        private void buttonVerifySelectedDirectory_Click(object sender, EventArgs e)
        {
            string fciv_xml = "";
            string selected_directory = textBoxDirectory.Text.Trim();
            textBoxStandardOutput.Text = "";
            textBoxStandardError.Text = "";

            SoftwareControlsLock();

            if (selected_directory == "")
            {
                MessageBox.Show("Select Directory", "Select Directory");
                textBoxDirectory.Focus();
                textBoxDirectory.BackColor = Color.Yellow;
                SoftwareControlsUnlock();
                textBoxDirectory.Focus();
                return;
            }
            else
            {
                textBoxDirectory.BackColor = Color.White;
            }

            if (!Directory.Exists(selected_directory))
            {
                MessageBox.Show("Directory doesn't exist", "Directory doesn't exist");
                textBoxDirectory.Focus();
                textBoxDirectory.BackColor = Color.Yellow;
                SoftwareControlsUnlock();
                textBoxDirectory.Focus();
                return;
            }

            fciv_xml = selected_directory + "\\fciv.xml";

            if (!File.Exists(fciv_xml))
            {
                string temp_disp = "";
                temp_disp = "Hash file: ";
                temp_disp += fciv_xml;
                temp_disp += " doesn't exist.";
                MessageBox.Show(temp_disp, "Hash file doesn't exist.");
                SoftwareControlsUnlock();
                textBoxDirectory.Focus();
                return;
            }
            {
                try
                {
                    using (Process process1 = new Process())
                    {
                        string fciv_exe = "";
                        // Example for "C:\data" with both hashes: -v -both -exc fciv -xml
                        // "C:\data\fciv.xml".
                        string fciv_parameters = "-v PJWHASHMETHOD -exc fciv -xml \"PJWFOLDER\\fciv.xml\"";
                        string hash_method = "";
                        string standardoutput = "";
                        string standarderror = "";
                        string temp_result = "";

                        // Uses the same hash checkboxes as the create path, not the single-file
                        // ones, with the same fallback to "-both" when both are cleared.
                        if ((checkBoxUseMD5.Checked) && (checkBoxUseSha1.Checked))
                        {
                            hash_method = "-both";
                        }
                        else if (checkBoxUseMD5.Checked)
                        {
                            hash_method = "-md5";
                        }
                        else if (checkBoxUseSha1.Checked)
                        {
                            hash_method = "-sha1";
                        }
                        else
                        {
                            hash_method = "-both";
                        }

                        fciv_exe = "fciv.exe";
                        fciv_parameters = fciv_parameters.Replace("PJWFOLDER", selected_directory);
                        fciv_parameters = fciv_parameters.Replace("PJWHASHMETHOD", hash_method);

                        process1.StartInfo.UseShellExecute = false;
                        process1.StartInfo.RedirectStandardError = true;
                        process1.StartInfo.RedirectStandardOutput = true;
                        // Unlike the create run, fciv starts with the chosen folder as its working
                        // directory.
                        process1.StartInfo.WorkingDirectory = selected_directory;
                        process1.StartInfo.CreateNoWindow = true;
                        process1.StartInfo.FileName = fciv_exe;
                        process1.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        process1.StartInfo.Arguments = fciv_parameters;
                        process1.Start();

                        // Standard error is read on its own task while standard output is read on
                        // this thread, the same way as in the create handler.
                        Task standarderror_reader = Task.Run(() =>
                        {
                            string error_line = process1.StandardError.ReadLine();
                            while (error_line != null)
                            {
                                standarderror += error_line;
                                standarderror += "\r\n";
                                error_line = process1.StandardError.ReadLine();
                            }
                        });


                        temp_result = process1.StandardOutput.ReadLine();
                        while (temp_result != null)
                        {
                            standardoutput += temp_result;
                            standardoutput += "\r\n";
                            temp_result = process1.StandardOutput.ReadLine();
                        }

                        standarderror_reader.Wait();
                        process1.WaitForExit();
                        textBoxStandardError.Text = standarderror;
                        textBoxStandardOutput.Text = standardoutput;
                    }
                }
                catch (Exception ex)
                {
                    string temp_disp = "Be sure that FCIV.exe is installed in the same directory that this software is.\n\n";
                    temp_disp += ex.Message;
                    MessageBox.Show(temp_disp);
                    SoftwareControlsUnlock();
                }

            }
            SoftwareControlsUnlock();

        }

        /// <summary>
        /// Preloads the dialog with the current file name, then runs the quick test whether or not
        /// the dialog was confirmed, so Cancel re-hashes whatever path is already in the box.
        /// </summary>
        private void buttonFilenameToTest_Click(object sender, EventArgs e)
        {
            textBoxStandardOutput.Text = "";
            textBoxStandardError.Text = "";

            openFileDialog1.FileName = textBoxFilenameToTest.Text.Trim();
            DialogResult dr = openFileDialog1.ShowDialog();

            if (dr == DialogResult.OK)
            {
                textBoxFilenameToTest.Text = openFileDialog1.FileName;
            }

            RunQuickTest();

        }

        /// <summary>
        /// Hashes one file in-process, without fciv. MD5 runs when its box is ticked, SHA1 when its
        /// box is ticked, and with both cleared both run. The file is opened separately for each
        /// algorithm.
        /// </summary>
        private void RunQuickTest()
        {
            string resultant = "";
            string temp_text = "";

            SoftwareControlsLock();
            try
            {
                // The file-name header is added only in the MD5 block, so a SHA1-only run shows no
                // name.
                if ((!checkBoxTestWithSha1.Checked && !checkBoxTestWithMD5.Checked) || (checkBoxTestWithMD5.Checked))
                {
                    using (HashAlgorithm hashAlgorithm = HashAlgorithm.Create("MD5"))
                    using (Stream stream = new FileStream(textBoxFilenameToTest.Text.Trim(), FileMode.Open, FileAccess.Read))
                    {
                        byte[] hash = hashAlgorithm.ComputeHash(stream);
                        resultant += textBoxFilenameToTest.Text.Trim();
                        resultant += "\r\n\r\n";
                        resultant += "MD5:\r\n";
                        // BitConverter gives uppercase hex pairs joined by hyphens. For bytes 0F
                        // A0 that is "0F-A0", then "0FA0" below, and base64 "D6A=". An MD5 digest
                        // is 16 bytes, giving 47, 32 and 24 characters.
                        temp_text = BitConverter.ToString(hash); // hex format with hyphens
                        resultant += "\thex format with hyphens:\r\n";
                        resultant += "\t\t";
                        resultant += temp_text;
                        resultant += "\r\n";

                        temp_text = temp_text.Replace("-", "");  // hex format without hyphens
                        resultant += "\thex format without hyphens:\r\n";
                        resultant += "\t\t";
                        resultant += temp_text;
                        resultant += "\r\n";

                        // base64 format
                        resultant += "\tbase64:\r\n";
                        resultant += "\t\t";
                        resultant += Convert.ToBase64String(hash);
                        resultant += "\r\n";

                    }
                }

                if ((!checkBoxTestWithSha1.Checked && !checkBoxTestWithMD5.Checked) || (checkBoxTestWithSha1.Checked))
                {
                    using (HashAlgorithm hashAlgorithm = HashAlgorithm.Create("SHA1"))
                    using (Stream stream = new FileStream(textBoxFilenameToTest.Text.Trim(), FileMode.Open, FileAccess.Read))
                    {
                        // A SHA1 digest is 20 bytes: 59 characters with hyphens, 40 without, and
                        // 28 in base64.
                        byte[] hash = hashAlgorithm.ComputeHash(stream);
                        resultant += "SHA1:\r\n";
                        temp_text = BitConverter.ToString(hash); // hex format with hyphens
                        resultant += "\thex format with hyphens:\r\n";
                        resultant += "\t\t";
                        resultant += temp_text;
                        resultant += "\r\n";

                        temp_text = temp_text.Replace("-", "");  // hex format without hyphens
                        resultant += "\thex format without hyphens:\r\n";
                        resultant += "\t\t";
                        resultant += temp_text;
                        resultant += "\r\n";

                        // base64 format
                        resultant += "\tbase64:\r\n";
                        resultant += "\t\t";
                        resultant += Convert.ToBase64String(hash);
                        resultant += "\r\n";

                    }
                }
            } 
            catch(Exception ex)
            {
                // On any failure, such as an empty path or a missing or locked file, the message
                // is shown. Whatever text was built before the error, such as a finished MD5
                // section, is still written to the output box below.
                SoftwareControlsUnlock();
                MessageBox.Show(ex.Message);
            }
            textBoxStandardOutput.Text = resultant;
            SoftwareControlsUnlock();
        }
    }
}
