/*
 * runs the built program as a child process in a temporary folder with all three standard streams
 * redirected, then checks what it printed and the XML files it wrote. Because standard input is
 * redirected, the closing Console.ReadKey throws, so the run ends there and the exception text
 * lands on standard error. Section pulls out the XML printed under a heading and reserializes it
 * without formatting, so only content is compared.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using Xunit;

namespace LINQ2XML_pro.Tests
{
    public class ProgramRunTests
    {
        [Fact]
        public async Task RunsEveryLessonUntilTheClosingReadKey()
        {
            // a working folder of its own, holding the data file as the program's folder does
            string folder = Directory.CreateTempSubdirectory().FullName;
            File.Copy(Path.Combine(AppContext.BaseDirectory, "TestFile.xml"), Path.Combine(folder, "TestFile.xml"));

            // the built program in a child process, with no console to read a key from
            var start = new ProcessStartInfo("dotnet")
            {
                WorkingDirectory = folder,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            start.ArgumentList.Add(typeof(Tutorial).Assembly.Location);
            using var process = Process.Start(start);
            // the error read starts before standard output is awaited so both pipes drain
            // together; a child blocked on a full error pipe would otherwise never close its
            // output.
            var error = process.StandardError.ReadToEndAsync();
            string output = await process.StandardOutput.ReadToEndAsync();
            // waits at most 60000 ms, so a hung child fails the test instead of stalling it.
            Assert.True(process.WaitForExit(60000));
            string[] lines = output.Split(Environment.NewLine);

            // the run ends at Console.ReadKey, after the last lesson
            Assert.Contains("InvalidOperationException: Cannot read keys", await error);
            // the output must stop right after the last section, so nothing is printed after the
            // final deletion.
            Assert.EndsWith("xDocument after Deleting 3...................." + Environment.NewLine + "<BookParticipants />" + Environment.NewLine, output);

            Assert.Equal("Boris", lines[0]);

            // Path.Combine returns a rooted second path unchanged, so on Windows this reads the
            // drive path itself; elsewhere the backslash name is not rooted and becomes a file
            // inside the temp folder.
            XElement dom = XElement.Load(Path.Combine(folder, @"E:\DOMfile.xml"));
            Assert.Equal(new[] { "Author", "Editor" }, dom.Elements("BookParticipant").Select(e => (string)e.Attribute("type")));

            XElement rss = XElement.Load(Path.Combine(folder, @"E:\file.xml"));
            Assert.Equal("2.0", (string)rss.Attribute("version"));
            Assert.Equal(2, rss.Element("channel").Elements("item").Count());

            // each Tutorial in the data file must show up as a line beginning with its Author text
            // immediately followed by its Title text.
            foreach (XElement tutorial in XElement.Load(Path.Combine(folder, "TestFile.xml")).Elements("Tutorial"))
            {
                Assert.Contains(lines, line => line.StartsWith((string)tutorial.Element("Author") + (string)tutorial.Element("Title")));
            }

            Assert.Contains("Anton", lines);

            // with formatting disabled, the printed indentation does not affect the comparison.
            Assert.Equal("<BookParticipants><BookParticipant type=\"Technical Reviewer\"><FirstName>Cyril</FirstName><LastName>Kiki</LastName></BookParticipant>"
                + "<BookParticipant type=\"Editor\"><FirstName>Boris</FirstName><LastName>Petrov</LastName></BookParticipant>"
                + "<BookParticipant type=\"Author\"><FirstName>Victor</FirstName><LastName>Velvalor</LastName></BookParticipant>"
                + "<BookParticipant type=\"Editor\"><FirstName>Victor</FirstName><LastName>_807</LastName></BookParticipant></BookParticipants>",
                Section(lines, "xDocument With AddBeforeSelf Method"));
            Assert.Equal("<BookParticipants><BookParticipant><FirstName>Replaced</FirstName><LastName>Replaced</LastName></BookParticipant>"
                + "<BookParticipant type=\"Author\"><FirstName>Victor</FirstName><LastName>Velvalor</LastName></BookParticipant>"
                + "<BookParticipant type=\"Editor\"><FirstName>Victor</FirstName><LastName>_807</LastName></BookParticipant></BookParticipants>",
                Section(lines, "xDocument after Deleting ."));
            Assert.Equal("<BookParticipants><BookParticipant><LastName>Replaced</LastName></BookParticipant>"
                + "<BookParticipant type=\"Author\"><LastName>Velvalor</LastName></BookParticipant>"
                + "<BookParticipant type=\"Editor\"><LastName>_807</LastName></BookParticipant></BookParticipants>",
                Section(lines, "xDocument after Deleting 2"));
            Assert.Equal("<BookParticipants />", Section(lines, "xDocument after Deleting 3"));

            // only reached when every assertion has passed, so a failed run leaves its folder
            // behind.
            Directory.Delete(folder, true);
        }

        // the document printed under a heading, up to the next heading
        private static string Section(string[] lines, string heading)
        {
            // skips to the first line starting with the heading, drops that line, and keeps lines
            // until the next one starting with "xDocument". For the last heading this keeps
            // "<BookParticipants />" plus the empty string after the final newline. A missing
            // heading leaves nothing, and parsing then throws.
            var xml = lines.SkipWhile(line => !line.StartsWith(heading)).Skip(1).TakeWhile(line => !line.StartsWith("xDocument"));
            return XElement.Parse(string.Concat(xml)).ToString(SaveOptions.DisableFormatting);
        }
    }
}
