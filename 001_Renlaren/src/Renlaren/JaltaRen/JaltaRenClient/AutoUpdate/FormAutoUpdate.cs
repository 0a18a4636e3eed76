/*
 * Downloads a list of URLs one at a time into a temp folder, shows per-file and overall progress,
 * then moves the last finished file next to the application and starts the main program. The Shown
 * handler empties the folder and starts index 0. Each completion event either retries the same
 * index, or advances the index and calls FireWebClient, whose false return marks the end. Shared
 * fields carry the index, byte totals and retry count from one event to the next.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Renlaren.JaltaRen.JaltaRenClient.AutoUpdate.Common;
using Renlaren.JaltaRen.JaltaRenClient.AutoUpdate.Properties;
using zNiI4E5BCtDIeX2ZOu;

namespace Renlaren.JaltaRen.JaltaRenClient.AutoUpdate;

public class FormAutoUpdate : Form
{
	/// <summary>
	/// Created in the constructor, and again in the Shown handler if it is null; its two events are
	/// attached only once, in that handler.
	/// </summary>
	private FileWebClient _webClient;

	private readonly List<string> _listDownloadFiles;

	private readonly string _mainProgram;

	private readonly string _tempFolder;

	/// <summary>
	/// Bytes of the current file already added to _totalBytesReceived; it is reset to 0 for each
	/// new download so the progress handler adds only the increase.
	/// </summary>
	private long _currentBytesReceived;

	private long _totalBytesReceived;

	private DateTime _startedDateTime;

	/// <summary>
	/// Position in _listDownloadFiles of the download in progress; it also drives the overall
	/// progress bar.
	/// </summary>
	private int _currentDownloadIndex;

	/// <summary>
	/// Counts failed downloads across all files and is never reset, so a fourth error in total ends
	/// the update.
	/// </summary>
	private int _totalRetryAttempts;

	private IContainer components;

	private Panel panel1;

	private Label lblCurrentLbl;

	private ProgressBar pBarFileProgress;

	private Label lblMessage;

	private PictureBox pictureBox1;

	private ProgressBar pBarTotalProgress;

	private Label lblTotalLbl;

	private Label lblTotal;

	private Label lblCurrent;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public FormAutoUpdate(List<string> listDownloadFiles, string mainProgram, string tempFolder)
	{
		_listDownloadFiles = new List<string>();
		InitializeComponent();
		_webClient = new FileWebClient();
		// The caller's list is copied, so later changes to it do not affect the queue.
		_listDownloadFiles.AddRange(listDownloadFiles);
		_mainProgram = mainProgram;
		_tempFolder = tempFolder;
		_totalBytesReceived = 0L;
		_startedDateTime = DateTime.MinValue;
		_currentDownloadIndex = 0;
		_totalRetryAttempts = 0;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void FormAutoUpdate_Shown(object sender, EventArgs e)
	{
		if (_webClient == null)
		{
			_webClient = new FileWebClient();
		}
		if (_webClient.IsBusy)
		{
			AppTools.MsgError(ResourceText.HoWxXgoKb(1350));
			Close();
		}
		else
		{
			if (_listDownloadFiles.Count == 0)
			{
				Close();
				return;
			}
			try
			{
				// Deleting and then recreating the folder leaves it empty, so files from an
				// earlier run cannot be taken for new downloads; any IO failure here aborts the
				// update.
				if (Directory.Exists(_tempFolder))
				{
					Directory.Delete(_tempFolder, recursive: true);
				}
				if (!Directory.Exists(_tempFolder))
				{
					Directory.CreateDirectory(_tempFolder);
				}
			}
			catch (Exception ex)
			{
				AppTools.MsgError(ResourceText.HoWxXgoKb(1424) + Environment.NewLine + ResourceText.HoWxXgoKb(1486));
				AppTools.MsgWarning(ResourceText.HoWxXgoKb(1518) + ex.Message + ResourceText.HoWxXgoKb(1536) + _tempFolder);
				Close();
				return;
			}
			_currentDownloadIndex = 0;
			// Handlers are attached after the folder is ready and before the first download
			// starts.
			_webClient.DownloadProgressChanged += WebClientOnDownloadProgressChanged;
			_webClient.DownloadFileCompleted += WebClientOnDownloadFileCompleted;
			_startedDateTime = DateTime.Now;
			FireWebClient(_currentDownloadIndex);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void WebClientOnDownloadProgressChanged(object sender, DownloadProgressChangedEventArgs p)
	{
		pBarFileProgress.Value = p.ProgressPercentage;
		string message = ResourceText.HoWxXgoKb(1554);
		lblCurrent.Text = string.Format(message, GetBytesReadable(p.BytesReceived), GetBytesReadable(p.TotalBytesToReceive));
		int count = _listDownloadFiles.Count;
		// Each finished file counts as 100: with 4 files, index 1 and 50% of the current file,
		// (100 + 50) / 4 = 37.
		pBarTotalProgress.Value = (_currentDownloadIndex * 100 + p.ProgressPercentage) / count;
		// Adds only the bytes received since the last event for this file.
		_totalBytesReceived += p.BytesReceived - _currentBytesReceived;
		TimeSpan timeSpan = DateTime.Now - _startedDateTime;
		long num = 0L;
		// The rate is bytes per whole second and is computed only after more than one second, so
		// the divisor is at least 1: 5,000,000 bytes after 2,500 ms gives 5,000,000 / 2 =
		// 2,500,000.
		if (timeSpan.TotalMilliseconds > 1000.0)
		{
			num = _totalBytesReceived / ((long)timeSpan.TotalMilliseconds / 1000);
		}
		message = ResourceText.HoWxXgoKb(1578);
		lblTotal.Text = string.Format(message, GetBytesReadable(num), pBarTotalProgress.Value);
		_currentBytesReceived = p.BytesReceived;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void WebClientOnDownloadFileCompleted(object sender, AsyncCompletedEventArgs p)
	{
		if (p.Error != null)
		{
			_totalRetryAttempts++;
			if (_totalRetryAttempts > 3)
			{
				AppTools.MsgError(ResourceText.HoWxXgoKb(1610));
				Close();
			}
			else
			{
				AppTools.MsgInfo(ResourceText.HoWxXgoKb(1710));
				_startedDateTime = DateTime.Now;
				// A retry downloads the same index again, with a fresh start time.
				FireWebClient(_currentDownloadIndex);
			}
			return;
		}
		lblMessage.BeginInvoke(new MethodInvoker(ShowDownloadedMessage));
		string text = GetTempPath(_currentDownloadIndex);
		// A completed file whose name ends with one resource suffix is renamed to end with
		// another, and text follows the new name for the move below.
		if (text.EndsWith(ResourceText.HoWxXgoKb(1794)))
		{
			File.Move(text, text.Replace(ResourceText.HoWxXgoKb(1794), ResourceText.HoWxXgoKb(1814)));
			text = text.Replace(ResourceText.HoWxXgoKb(1794), ResourceText.HoWxXgoKb(1814));
		}
		_currentDownloadIndex++;
		// FireWebClient returns false once the index passes the end of the list; that is the only
		// way into the finishing step.
		if (!FireWebClient(_currentDownloadIndex))
		{
			lblMessage.BeginInvoke(new MethodInvoker(ShowFinishedMessage));
			try
			{
				// Only text, the file just completed, is moved into the startup folder, replacing
				// any file of the same name; a failure closes the form without starting the main
				// program.
				FileInfo fileInfo = new FileInfo(text);
				string text2 = Path.Combine(Application.StartupPath, fileInfo.Name);
				if (File.Exists(text2))
				{
					File.Delete(text2);
				}
				File.Move(text, text2);
			}
			catch
			{
				AppTools.MsgError(ResourceText.HoWxXgoKb(1826));
				Close();
				return;
			}
			// Both run on background threads; CloseForm posts Close back to the form's thread.
			new Thread(StartMainProgram)
			{
				IsBackground = true
			}.Start();
			new Thread(CloseForm)
			{
				IsBackground = true
			}.Start();
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private bool FireWebClient(int downloadIdx)
	{
		if (downloadIdx >= _listDownloadFiles.Count)
		{
			return false;
		}
		// BeginInvoke queues the label update on the thread that owns the label.
		lblMessage.BeginInvoke(new MethodInvoker(ShowDownloadingMessage));
		Uri uri = new Uri(_listDownloadFiles[downloadIdx]);
		string tempPath = GetTempPath(uri);
		// Resetting here keeps the per-file progress delta correct when a new file or a retry
		// starts.
		_currentBytesReceived = 0L;
		_webClient.DownloadFileAsync(uri, tempPath);
		return true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private string GetTempPath(int downloadIdx)
	{
		Uri uri = new Uri(_listDownloadFiles[downloadIdx]);
		return GetTempPath(uri);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private string GetTempPath(Uri uri)
	{
		// The local name is the last segment of the URL path, placed in the temp folder, with more
		// text appended when it ends with a given suffix; both overloads give the same path for
		// one index, which lets the completion handler find the file.
		string text = Path.Combine(_tempFolder, Path.GetFileName(uri.LocalPath));
		if (text.EndsWith(ResourceText.HoWxXgoKb(1814)))
		{
			text += ResourceText.HoWxXgoKb(1888);
		}
		return text;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string GetBytesReadable(long i)
	{
		// Thresholds are powers of two from 2^60 down to 2^10, compared by magnitude. The value is
		// shifted ten bits less than its unit and then divided by 1024.0 to keep a fraction:
		// 3,145,728 >> 10 = 3072, and 3072 / 1024.0 = 3.0, followed by that unit's suffix.
		long num = ((i < 0) ? (-i) : i);
		string text;
		double num2;
		if (num >= 1152921504606846976L)
		{
			text = ResourceText.HoWxXgoKb(126);
			num2 = i >> 50;
		}
		else if (num >= 1125899906842624L)
		{
			text = ResourceText.HoWxXgoKb(118);
			num2 = i >> 40;
		}
		else if (num >= 1099511627776L)
		{
			text = ResourceText.HoWxXgoKb(110);
			num2 = i >> 30;
		}
		else if (num >= 1073741824)
		{
			text = ResourceText.HoWxXgoKb(102);
			num2 = i >> 20;
		}
		else if (num >= 1048576)
		{
			text = ResourceText.HoWxXgoKb(94);
			num2 = i >> 10;
		}
		else
		{
			// Values under 1024 in magnitude are formatted straight from the long, without
			// division.
			if (num < 1024)
			{
				return i.ToString(ResourceText.HoWxXgoKb(1908));
			}
			text = ResourceText.HoWxXgoKb(1900);
			num2 = i;
		}
		num2 /= 1024.0;
		return num2.ToString(ResourceText.HoWxXgoKb(1926)) + text;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void InitializeComponent()
	{
		this.panel1 = new System.Windows.Forms.Panel();
		this.lblTotal = new System.Windows.Forms.Label();
		this.lblCurrent = new System.Windows.Forms.Label();
		this.lblTotalLbl = new System.Windows.Forms.Label();
		this.lblCurrentLbl = new System.Windows.Forms.Label();
		this.pBarFileProgress = new System.Windows.Forms.ProgressBar();
		this.lblMessage = new System.Windows.Forms.Label();
		this.pictureBox1 = new System.Windows.Forms.PictureBox();
		this.pBarTotalProgress = new System.Windows.Forms.ProgressBar();
		this.panel1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
		base.SuspendLayout();
		this.panel1.Controls.Add(this.lblTotal);
		this.panel1.Controls.Add(this.lblCurrent);
		this.panel1.Controls.Add(this.lblTotalLbl);
		this.panel1.Controls.Add(this.lblCurrentLbl);
		this.panel1.Controls.Add(this.pBarFileProgress);
		this.panel1.Controls.Add(this.lblMessage);
		this.panel1.Controls.Add(this.pictureBox1);
		this.panel1.Controls.Add(this.pBarTotalProgress);
		this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.panel1.Location = new System.Drawing.Point(10, 10);
		this.panel1.Name = ResourceText.HoWxXgoKb(1940);
		this.panel1.Size = new System.Drawing.Size(372, 158);
		this.panel1.TabIndex = 16;
		this.lblTotal.Font = new System.Drawing.Font(ResourceText.HoWxXgoKb(1956), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.lblTotal.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.lblTotal.Location = new System.Drawing.Point(167, 111);
		this.lblTotal.Name = ResourceText.HoWxXgoKb(2000);
		this.lblTotal.Size = new System.Drawing.Size(196, 15);
		this.lblTotal.TabIndex = 15;
		this.lblTotal.Text = ResourceText.HoWxXgoKb(2020);
		this.lblTotal.TextAlign = System.Drawing.ContentAlignment.TopRight;
		this.lblCurrent.Font = new System.Drawing.Font(ResourceText.HoWxXgoKb(1956), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.lblCurrent.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.lblCurrent.Location = new System.Drawing.Point(180, 66);
		this.lblCurrent.Name = ResourceText.HoWxXgoKb(2034);
		this.lblCurrent.Size = new System.Drawing.Size(183, 15);
		this.lblCurrent.TabIndex = 14;
		this.lblCurrent.Text = ResourceText.HoWxXgoKb(2058);
		this.lblCurrent.TextAlign = System.Drawing.ContentAlignment.TopRight;
		this.lblTotalLbl.AutoSize = true;
		this.lblTotalLbl.Font = new System.Drawing.Font(ResourceText.HoWxXgoKb(1956), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.lblTotalLbl.Location = new System.Drawing.Point(127, 111);
		this.lblTotalLbl.Name = ResourceText.HoWxXgoKb(2076);
		this.lblTotalLbl.Size = new System.Drawing.Size(34, 15);
		this.lblTotalLbl.TabIndex = 13;
		this.lblTotalLbl.Text = ResourceText.HoWxXgoKb(2020);
		this.lblCurrentLbl.AutoSize = true;
		this.lblCurrentLbl.Font = new System.Drawing.Font(ResourceText.HoWxXgoKb(1956), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.lblCurrentLbl.Location = new System.Drawing.Point(127, 66);
		this.lblCurrentLbl.Name = ResourceText.HoWxXgoKb(2102);
		this.lblCurrentLbl.Size = new System.Drawing.Size(47, 15);
		this.lblCurrentLbl.TabIndex = 12;
		this.lblCurrentLbl.Text = ResourceText.HoWxXgoKb(2058);
		this.pBarFileProgress.Location = new System.Drawing.Point(130, 84);
		this.pBarFileProgress.Name = ResourceText.HoWxXgoKb(2132);
		this.pBarFileProgress.Size = new System.Drawing.Size(233, 20);
		this.pBarFileProgress.TabIndex = 11;
		this.lblMessage.AutoSize = true;
		this.lblMessage.Font = new System.Drawing.Font(ResourceText.HoWxXgoKb(1956), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.lblMessage.Location = new System.Drawing.Point(127, 18);
		this.lblMessage.Name = ResourceText.HoWxXgoKb(2168);
		this.lblMessage.Size = new System.Drawing.Size(133, 15);
		this.lblMessage.TabIndex = 10;
		this.lblMessage.Text = ResourceText.HoWxXgoKb(2192);
		this.pictureBox1.Image = Renlaren.JaltaRen.JaltaRenClient.AutoUpdate.Properties.Resources.loading;
		this.pictureBox1.ImageLocation = "";
		this.pictureBox1.Location = new System.Drawing.Point(2, 18);
		this.pictureBox1.Name = ResourceText.HoWxXgoKb(2242);
		this.pictureBox1.Size = new System.Drawing.Size(119, 126);
		this.pictureBox1.TabIndex = 9;
		this.pictureBox1.TabStop = false;
		this.pBarTotalProgress.Location = new System.Drawing.Point(130, 129);
		this.pBarTotalProgress.Name = ResourceText.HoWxXgoKb(2268);
		this.pBarTotalProgress.Size = new System.Drawing.Size(233, 20);
		this.pBarTotalProgress.TabIndex = 8;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(392, 178);
		base.Controls.Add(this.panel1);
		base.Font = new System.Drawing.Font(ResourceText.HoWxXgoKb(2306), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		base.Icon = (System.Drawing.Icon)Renlaren.JaltaRen.JaltaRenClient.AutoUpdate.Properties.Resources.App;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = ResourceText.HoWxXgoKb(2320);
		base.Padding = new System.Windows.Forms.Padding(10);
		base.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = ResourceText.HoWxXgoKb(2352);
		base.TopMost = true;
		base.Shown += new System.EventHandler(FormAutoUpdate_Shown);
		this.panel1.ResumeLayout(false);
		this.panel1.PerformLayout();
		((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
		base.ResumeLayout(false);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void ShowDownloadedMessage()
	{
		lblMessage.Text = ResourceText.HoWxXgoKb(2368);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void ShowFinishedMessage()
	{
		lblMessage.Text = ResourceText.HoWxXgoKb(2424);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void StartMainProgram()
	{
		// A failure to start is reported, but CloseForm still closes the form.
		try
		{
			Process.Start(_mainProgram);
		}
		catch
		{
			AppTools.MsgError(ResourceText.HoWxXgoKb(2464) + _mainProgram);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void CloseForm()
	{
		// This runs on a background thread, so Close is posted to the form's thread instead of
		// being called directly.
		BeginInvoke(new MethodInvoker(Close));
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void ShowDownloadingMessage()
	{
		lblMessage.Text = ResourceText.HoWxXgoKb(2510);
	}
}
