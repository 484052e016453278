/*
 * Command-line demo: it builds a session from the first two arguments, reads a profile JSON file
 * named by the third, and prints the session, settings and profile fields to the console.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace Obsalin.Example;

public class Program
{
	public static void Main(string[] args)
	{
		// Needs at least three arguments; the file at args[2] must hold an object whose data
		// member is the profile.
		OlxUserData user = JsonConvert.DeserializeObject<OlxUser>(File.ReadAllText(args[2])).data;
		AppSettings cfg = new AppSettings();
		AppSession session = new AppSession(args[0], args[1], cfg);
		// SetData swaps in these lists, so the line below prints results=2 and logs=1.
		session.SetData(new List<Lead> { new Lead(), new Lead() }, new List<Log> { new Log() });
		Console.WriteLine("session: code={0} name={1} page={2} targetLimit={3} results={4} logs={5} lastUpdate={6:o}", session.Code, session.Name, session.Page, session.TargetLimit, session.Results.Count, session.Logs.Count, session.LastUpdate);
		Console.WriteLine("settings: username='{0}' phoneFormat={1} saveOnlyHasPhone={2} list={3}-{4} nextPage={5}-{6} detail={7}-{8}", cfg.Username, cfg.PhoneFormat, cfg.IsSaveOnlyHasPhone, cfg.IntervalListMin, cfg.IntervalListMax, cfg.IntervalNextPageMin, cfg.IntervalNextPageMax, cfg.IntervalDetailMin, cfg.IntervalDetailMax);
		// A profile without images prints images=0 instead of failing.
		Console.WriteLine("user: id={0} name={1} phone={2} has_phone={3} verification_status={4} images={5}", user.id, user.name, user.phone, user.has_phone, user.verification_status, user.images?.Length ?? 0);
	}
}
