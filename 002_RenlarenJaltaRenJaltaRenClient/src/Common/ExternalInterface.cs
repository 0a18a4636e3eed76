/*
 * Event argument types for opening, playing, pausing, stopping and closing a file and for errors.
 * Only the open and error arguments carry data, a file name and an error number, both fixed at
 * construction.
 */
using System;

namespace Renlaren.JaltaRen.JaltaRenClient.Common
{
    public class OpenFileEventArgs : EventArgs
    {
        public readonly string FileName;
        public OpenFileEventArgs(string filename)
        {
            FileName = filename;
        }
    }

    public class PlayFileEventArgs : EventArgs
    { }

    public class PauseFileEventArgs : EventArgs
    { }

    public class StopFileEventArgs : EventArgs
    { }

    public class CloseFileEventArgs : EventArgs
    { }

    public class ErrorEventArgs : EventArgs
    {
        public readonly long ErrNum;
        public ErrorEventArgs(long Err)
        {
            ErrNum = Err;
        }
    }
}
