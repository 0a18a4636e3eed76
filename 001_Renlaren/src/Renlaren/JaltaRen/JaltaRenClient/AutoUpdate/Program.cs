/*
 * Entry point that needs at least three arguments: download URLs, then the program to start
 * afterwards, then the temp folder. A named mutex lets only one instance run. The arguments are
 * split and passed to FormAutoUpdate, which runs as the message loop.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Renlaren.JaltaRen.JaltaRenClient.AutoUpdate.Common;
using zNiI4E5BCtDIeX2ZOu;

namespace Renlaren.JaltaRen.JaltaRenClient.AutoUpdate;

internal static class Program
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	[STAThread]
	private static void Main(string[] args)
	{
		// Three arguments are the minimum: one URL plus the program and the folder.
		if (args.Length <= 2)
		{
			AppTools.MsgWarning(ResourceText.HoWxXgoKb(2556));
			return;
		}
		bool createdNew = true;
		Mutex mutex = new Mutex();
		mutex = new Mutex(initiallyOwned: true, ResourceText.HoWxXgoKb(2596), out createdNew);
		if (createdNew)
		{
			mutex.ReleaseMutex();
		}
		else
		{
			AppTools.MsgInfo(ResourceText.HoWxXgoKb(2668));
			return;
		}
		List<string> list = new List<string>(args);
		// Dropping the last two arguments leaves only the URLs.
		list.RemoveAt(list.Count - 1);
		list.RemoveAt(list.Count - 1);
		Application.EnableVisualStyles();
		Application.SetCompatibleTextRenderingDefault(defaultValue: false);
		try
		{
			Application.Run(new FormAutoUpdate(list, args[args.Length - 2], args[args.Length - 1]));
		}
		catch
		{
			AppTools.MsgError(ResourceText.HoWxXgoKb(150));
		}
		// Held until here: a collected mutex would let a second instance start.
		GC.KeepAlive(mutex);
	}
}
