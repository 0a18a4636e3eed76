/*
 * Web client that sets each request it creates to a 60000 ms timeout before returning it to the
 * base class's download logic.
 */
using System;
using System.Net;
using System.Runtime.CompilerServices;

namespace Renlaren.JaltaRen.JaltaRenClient.AutoUpdate;

internal class FileWebClient : WebClient
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override WebRequest GetWebRequest(Uri uri)
	{
		WebRequest webRequest = base.GetWebRequest(uri);
		webRequest.Timeout = 60000;
		return webRequest;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public FileWebClient()
	{
	}
}
