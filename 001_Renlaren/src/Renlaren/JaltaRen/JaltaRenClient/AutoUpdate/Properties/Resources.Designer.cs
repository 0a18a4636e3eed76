using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;
using zNiI4E5BCtDIeX2ZOu;

namespace Renlaren.JaltaRen.JaltaRenClient.AutoUpdate.Properties;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
[DebuggerNonUserCode]
internal class Resources
{
	private static ResourceManager resourceMan;

	private static CultureInfo resourceCulture;

	[EditorBrowsable(EditorBrowsableState.Advanced)]
	internal static global::System.Resources.ResourceManager ResourceManager
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			if (resourceMan == null)
			{
				resourceMan = new global::System.Resources.ResourceManager("Renlaren.JaltaRen.JaltaRenClient.AutoUpdate.Properties.Resources", typeof(Renlaren.JaltaRen.JaltaRenClient.AutoUpdate.Properties.Resources).Assembly);
			}
			return resourceMan;
		}
	}

	[EditorBrowsable(EditorBrowsableState.Advanced)]
	internal static CultureInfo Culture
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return resourceCulture;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			resourceCulture = value;
		}
	}

	internal static Icon App
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return (Icon)ResourceManager.GetObject(ResourceText.HoWxXgoKb(2772), resourceCulture);
		}
	}

	internal static Bitmap indicator_hypnotize
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return (Bitmap)ResourceManager.GetObject(ResourceText.HoWxXgoKb(2782), resourceCulture);
		}
	}

	internal static Bitmap loading
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return (Bitmap)ResourceManager.GetObject(ResourceText.HoWxXgoKb(2824), resourceCulture);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal Resources()
	{
	}
}
