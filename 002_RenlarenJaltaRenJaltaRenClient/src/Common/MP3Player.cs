using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace Renlaren.JaltaRen.JaltaRenClient.Common
{
    /// <summary>
    /// 通过 winmm.dll 的 MCI 命令播放声音文件
    /// </summary>
    public class MP3Player
    {
        private static int _instanceCount;

        private readonly string _alias;

        [DllImport("winmm.dll", CharSet = CharSet.Auto)]
        private static extern int mciSendString(string command, StringBuilder returnValue, int returnLength, IntPtr winHandle);

        public MP3Player()
        {
            // Each instance gets its own alias, so two players never share one MCI device.
            // Interlocked keeps the numbers distinct across threads.
            _alias = "JaltaRenSound" + Interlocked.Increment(ref _instanceCount);
        }

        private string Send(string command)
        {
            StringBuilder returnValue = new StringBuilder(128);
            int error = mciSendString(command, returnValue, returnValue.Capacity, IntPtr.Zero);
            if (error != 0)
            {
                // Every nonzero MCI code throws, including from Play, Stop and AudioLength.
                throw new InvalidOperationException("MCI error " + error + ": " + command);
            }
            return returnValue.ToString();
        }

        public void Open(string fileName)
        {
            // This closes any device left open under this alias. It bypasses Send, so the error
            // raised when nothing is open is ignored.
            mciSendString("close " + _alias, null, 0, IntPtr.Zero);
            Send("open \"" + fileName + "\" alias " + _alias);
        }

        public void Play()
        {
            Send("play " + _alias);
        }

        public void Stop()
        {
            Send("stop " + _alias);
        }

        /// <summary>
        /// 音频长度（毫秒）
        /// </summary>
        public ulong AudioLength
        {
            // ulong.Parse throws if MCI returns empty or non-numeric text.
            get { return ulong.Parse(Send("status " + _alias + " length")); }
        }
    }
}
