/*
 * A bare holder for one OlxUserData exposed as data. The holder starts as null until something
 * assigns it.
 */
using System.Runtime.CompilerServices;
using Mapster;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using Serenity.Services;

namespace Obsalin;

public class OlxUser
{
	private OlxUserData userData;

	public OlxUserData data
	{
		get
		{
			return userData;
		}
		set
		{
			userData = value;
		}
	}
}
