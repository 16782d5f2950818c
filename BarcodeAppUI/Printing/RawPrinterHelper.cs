using System.Diagnostics;
using System.Text;

namespace BarcodeAppUI.Printing
{
    /// <summary>
    /// Sends printer commands unchanged to a print queue. Printers here are CUPS queues, so the
    /// text goes to lp as a raw job.
    /// </summary>
    internal static class RawPrinterHelper
    {
        public static void SendTextToPrinter(string printerName, string text, string documentName)
        {
            var startInfo = new ProcessStartInfo("lp")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardError = true,
                RedirectStandardOutput = true
            };
            startInfo.Arguments = $"-d \"{printerName}\" -o raw -t \"{documentName.Replace("\"", "'")}\"";

            using var process = Process.Start(startInfo);
            var stdin = new StreamWriter(process.StandardInput.BaseStream, new UTF8Encoding(false));
            stdin.Write(text);
            stdin.Close();
            string error = process.StandardError.ReadToEnd();
            process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            if (process.ExitCode != 0)
                throw new InvalidOperationException($"Printing to '{printerName}' failed: {error.Trim()}");
        }
    }
}
