/*
 * Repeats a notification sound a configured number of times. BeginPlay plays the sound file once
 * and starts a background worker that waits for the track length plus a configured gap. Each time
 * the worker finishes, the completion handler plays the sound again and restarts the worker, until
 * _playCount reaches the limit. Stop ends the cycle by raising the count to the limit, cancelling
 * the wait and stopping the player.
 */
using System;
using Renlaren.JaltaRen.JaltaRenClient.Common;
using Renlaren.JaltaRen.JaltaRenClient.Model;
using System.ComponentModel;
using System.IO;

namespace Renlaren.JaltaRen.JaltaRenClient
{
    public class WebOrderPlaySound
    {
        private MP3Player mplayer;
        private BackgroundWorker _bw;
        /// <summary>
        /// Counts the waits finished in the current cycle. BeginPlay resets it, and it is compared
        /// with WebOrderDownloadFinishedPlayMusicTimes after each wait.
        /// </summary>
        private int _playCount = 0;

        private WebOrderConfigInfo _webOrderConfigData;
        public WebOrderConfigInfo WebOrderConfigData
        {
            get
            {
                return _webOrderConfigData;
            }
            set
            {
                _webOrderConfigData = value;
            }
        }

        public WebOrderPlaySound(WebOrderConfigInfo webOrderConfigData)
        {
            mplayer = new MP3Player();

            _bw = new BackgroundWorker();
            _bw.WorkerSupportsCancellation = true;

            _webOrderConfigData = webOrderConfigData;

            // Removing each handler before adding it keeps exactly one subscription of each.
            _bw.DoWork -= bw_DoWork;
            _bw.RunWorkerCompleted -= bw_RunWorkerCompleted;
            _bw.DoWork += bw_DoWork;
            _bw.RunWorkerCompleted += bw_RunWorkerCompleted;
        }

        private bool Play(string fileName)
        {
            try
            {
                mplayer.Open(fileName);
                mplayer.Play();
                return true;
            }
            catch (Exception ex)
            {
                AppTools.WriteLog(ex, "WebOrderPlaySound.Play");
                return false;
            }
        }

        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                ulong x = mplayer.AudioLength;
                // Counted here on the worker thread, while BeginPlay and Stop write the same field
                // from the caller; the atomic increment cannot overwrite the limit that Stop set.
                System.Threading.Interlocked.Increment(ref _playCount);

                // AudioLength is treated as milliseconds and added to the gap in seconds times
                // 1000. The wait runs in 50 ms steps, so a cancel is noticed within one step.
                // Example: a length of 3000 and a gap of 2 give 5000 ms, or 100 steps; any
                // remainder under 50 ms is dropped.
                int waitingTimeMilliseconds = (int)(x) + WebOrderConfigData.PlaySoundEverySecondsAfterDownload * 1000;
                for (int i = 0; i < waitingTimeMilliseconds / 50; i++)
                {
                    if (((BackgroundWorker)sender).CancellationPending)
                    {
                        e.Cancel = true;
                        break;
                    }
                    System.Threading.Thread.Sleep(50);
                }
            }
            catch (Exception ex)
            {
                AppTools.WriteLog(ex, string.Empty);
            }
        }

        /// <summary>
        /// With a limit of 3, BeginPlay plays once and this handler replays after counts 1 and 2,
        /// so the sound plays three times.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (_playCount < WebOrderConfigData.WebOrderDownloadFinishedPlayMusicTimes)
            {
                PlayWebOrderDownloadFinishedMusic();
                _bw.RunWorkerAsync();
            }
        }

        /// <summary>
        /// A missing sound file returns false without logging, and the callers still start the
        /// worker's wait.
        /// </summary>
        private bool PlayWebOrderDownloadFinishedMusic()
        {
            if (File.Exists(GVariable.SoundFileFullPath) == true)
            {
                return Play(GVariable.SoundFileFullPath);
            }
            else
            {
                return false;
            }
        }

        public void BeginPlay()
        {
            // A limit of zero or less plays nothing and starts no worker.
            if (WebOrderConfigData.WebOrderDownloadFinishedPlayMusicTimes <= 0)
            {
                return;
            }
            try
            {
                // CancelAsync only requests a stop. If the previous worker is still busy,
                // RunWorkerAsync below throws, and the exception is logged.
                _bw.CancelAsync();
                _playCount = 0;
                // The sound starts before the worker, so that the first wait reads the length of
                // the file that is open.
                PlayWebOrderDownloadFinishedMusic();
                _bw.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                AppTools.WriteLog(ex, "WebOrderPlaySound.BeginPlay");
            }
        }

        public void Stop()
        {
            try
            {
                _playCount = WebOrderConfigData.WebOrderDownloadFinishedPlayMusicTimes;
                _bw.CancelAsync();
                mplayer.Stop();
            }
            catch (Exception ex)
            {
                AppTools.WriteLog(ex, "WebOrderPlaySound.Stop");
            }
        }
    }
}
