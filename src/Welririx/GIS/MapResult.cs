/*
 * Holds a provider's outcome as an error code, a severity, a message and a written file path, and
 * + merges two outcomes into one that keeps the worse severity.
 */
using System;

namespace Welririx.GIS
{
    public enum MapErrorCodes
    {
        None,
        GeneralException
    }

    public enum MapResultSeverity
    {
        None,
        Error
    }

    /// <summary>
    /// What a provider answers: success (severity None, with the file written if any) or an error and its message.
    /// </summary>
    public class MapResult
    {
        public MapErrorCodes ErrorCode { get; private set; }
        public MapResultSeverity Severity { get; private set; }
        public string Message { get; private set; }
        public string FilePath { get; private set; }

        public MapResult() : this(MapErrorCodes.None, MapResultSeverity.None, "")
        {
        }

        public MapResult(string filePath) : this()
        {
            FilePath = filePath;
        }

        public MapResult(MapErrorCodes errorCode, MapResultSeverity severity, string message)
        {
            ErrorCode = errorCode;
            Severity = severity;
            Message = message;
            FilePath = "";
        }

        public bool IsError
        {
            get
            {
                return Severity == MapResultSeverity.Error;
            }
        }

        public static MapResult operator +(MapResult r1, MapResult r2)
        {
            // Severity compares by enum order, so Error beats None; on a tie r1 is kept, and the
            // error code always comes from the result chosen.
            var worst = r2.Severity > r1.Severity ? r2 : r1;
            // Messages are joined with a newline only when both are non-empty, so adding a blank
            // success to "Disk full" gives just "Disk full".
            var message = r1.Message == "" || r2.Message == "" ? r1.Message + r2.Message : r1.Message + Environment.NewLine + r2.Message;
            // The first non-empty FilePath wins, since every constructor sets it to "" rather than
            // null.
            return new MapResult(worst.ErrorCode, worst.Severity, message) {FilePath = r1.FilePath != "" ? r1.FilePath : r2.FilePath};
        }
    }
}
