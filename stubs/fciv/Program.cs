// Stand-in for fciv.exe, the external Windows-only command-line checksum tool that FCIV Shell
// runs. It is not that tool: it takes only the options that FCIV Shell passes.
//   Create: FOLDER -bp BASE [-r] -md5|-sha1|-both -wp -xml OUTFILE
//   Verify: -v -md5|-sha1|-both -exc NAME -xml CATALOGUE   (names resolved from the working directory)
using System;
using System.IO;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace FCIVStub
{
    static class Program
    {
        static int Main(string[] args)
        {
            string folder = null, basePath = null, xml = null, exclude = null;
            bool recursive = false, verify = false, md5 = false, sha1 = false;

            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "-r": recursive = true; break;
                    case "-v": verify = true; break;
                    // This stub accepts -wp and ignores it, so each stored name is shortened only
                    // by the -bp base. The help text of fciv.exe describes -wp as omitting paths
                    // from the stored names.
                    case "-wp": break;
                    case "-md5": md5 = true; sha1 = false; break;
                    case "-sha1": md5 = false; sha1 = true; break;
                    case "-both": md5 = true; sha1 = true; break;
                    case "-bp": basePath = args[++i]; break;
                    case "-xml": xml = args[++i]; break;
                    case "-exc": exclude = args[++i]; break;
                    default: folder = args[i]; break;
                }
            }

            return verify ? Verify(xml, exclude, md5, sha1) : Create(folder, basePath, xml, recursive, md5, sha1);
        }

        static int Create(string folder, string basePath, string xml, bool recursive, bool md5, bool sha1)
        {
            string root = Path.GetFullPath(basePath).TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
            string[] files = Directory.GetFiles(folder, "*", recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
            Array.Sort(files, StringComparer.Ordinal);

            StringBuilder sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<FCIV>\r\n");
            foreach (string file in files)
            {
                string full = Path.GetFullPath(file);
                string name = full.StartsWith(root, StringComparison.Ordinal) ? full.Substring(root.Length) : full;
                sb.Append("<FILE_ENTRY><name>").Append(SecurityElement.Escape(name)).Append("</name>");
                if (md5) sb.Append("<MD5>").Append(Hash("MD5", full)).Append("</MD5>");
                if (sha1) sb.Append("<SHA1>").Append(Hash("SHA1", full)).Append("</SHA1>");
                sb.Append("</FILE_ENTRY>\r\n");
            }
            sb.Append("</FCIV>\r\n");
            File.WriteAllText(xml, sb.ToString());
            return 0;
        }

        static int Verify(string xml, string exclude, bool md5, bool sha1)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(xml);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("fciv: cannot read " + xml + ": " + ex.Message);
                return 1;
            }

            int matched = 0, differ = 0, missing = 0;
            foreach (XmlElement entry in doc.GetElementsByTagName("FILE_ENTRY"))
            {
                string name = entry["name"].InnerText;
                if (exclude != null && Path.GetFileName(name).StartsWith(exclude, StringComparison.OrdinalIgnoreCase))
                    continue;
                if (!File.Exists(name))
                {
                    Console.WriteLine("Missing: " + name);
                    missing++;
                }
                else if ((md5 && entry["MD5"] != null && entry["MD5"].InnerText != Hash("MD5", name))
                      || (sha1 && entry["SHA1"] != null && entry["SHA1"].InnerText != Hash("SHA1", name)))
                {
                    Console.WriteLine("Hash differs: " + name);
                    differ++;
                }
                else
                {
                    matched++;
                }
            }

            if (differ == 0 && missing == 0)
                Console.WriteLine("All files verified successfully.");
            Console.WriteLine("Matched: " + matched + ", differ: " + differ + ", missing: " + missing);
            return 0;
        }

        static string Hash(string algorithm, string path)
        {
            using (HashAlgorithm hash = HashAlgorithm.Create(algorithm))
            using (Stream stream = File.OpenRead(path))
            {
                return Convert.ToBase64String(hash.ComputeHash(stream));
            }
        }
    }
}
