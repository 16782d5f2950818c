using System.Text;

namespace Utility
{
    /// <summary>
    /// Flattens an exception and its inner exceptions into one text for the log files.
    /// </summary>
    public static class ExceptionUtility
    {
        public static string GetExceptionDetail(Exception? exception)
        {
            var sb = new StringBuilder();
            for (var ex = exception; ex != null; ex = ex.InnerException)
            {
                if (sb.Length > 0) sb.Append(" ---> Inner: ");
                sb.Append($"{ex.GetType().FullName}: {ex.Message}{Environment.NewLine}{ex.StackTrace}");
            }
            return sb.ToString();
        }
    }
}
