/*
 * xUnit tests that pin the starting state of AppSession and AppSettings, what SetData changes and
 * keeps, and how a profile JSON maps onto OlxUserData. Each test builds its own objects, so no
 * test depends on another.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Xunit;

namespace Obsalin.Tests;

public class ObsalinTests
{
	[Fact]
	public void NewSessionHasStartingValues()
	{
		AppSettings cfg = new AppSettings();
		AppSession session = new AppSession("C1", "Run", cfg);
		Assert.Equal("C1", session.Code);
		Assert.Equal("Run", session.Name);
		// The session keeps the same settings object, so later changes to cfg show through
		// session.Cfg.
		Assert.Same(cfg, session.Cfg);
		Assert.Equal("", session.LastProcess);
		Assert.Equal("", session.SearchKeyword);
		Assert.Equal("", session.Category);
		Assert.Equal(10, session.TargetLimit);
		Assert.Equal(1, session.Page);
		Assert.Equal(1, session.ScrollKe);
		Assert.False(session.IsDebug || session.IsLoadImage || session.IsProcessing || session.IsStopScroll);
		Assert.Empty(session.Targets);
		Assert.Empty(session.Results);
		Assert.Empty(session.Logs);
		Assert.Empty(session.ListIds);
		Assert.Empty(session.ListIdsStr);
		// The three counters are checked together through their sum.
		Assert.Equal(0, session.JmlInsert + session.JmlUpdate + session.JmlIgnored);
		Assert.Equal(DateTimeKind.Utc, session.LastUpdate.Kind);
	}

	[Fact]
	public void SetDataStoresTheListsAndLeavesTheRest()
	{
		AppSession session = new AppSession("C1", "Run", new AppSettings());
		// Seeds an id and a count so the test can show that SetData leaves them unchanged.
		session.ListIds.Add("7");
		session.JmlInsert = 3;
		List<LeadTarget> targets = session.Targets;
		DateTime before = session.LastUpdate;
		List<Lead> results = new List<Lead> { new Lead() };
		// A null Logs shows that SetData stores the value as given.
		session.SetData(results, null);
		Assert.Same(results, session.Results);
		Assert.Null(session.Logs);
		Assert.Same(targets, session.Targets);
		Assert.Equal(new[] { "7" }, session.ListIds);
		Assert.Equal(3, session.JmlInsert);
		Assert.Equal(DateTimeKind.Utc, session.LastUpdate.Kind);
		// Uses >= because the clock may not advance between the two readings.
		Assert.True(session.LastUpdate >= before);
	}

	[Fact]
	public void NewSettingsHaveDefaults()
	{
		AppSettings cfg = new AppSettings();
		Assert.Equal("", cfg.Username);
		Assert.Equal("", cfg.Password);
		Assert.False(cfg.IsSaveOnlyHasPhone);
		// Each interval pair defaults to a minimum of 1 and a maximum of 5.
		Assert.Equal(new[] { 1, 5, 1, 5, 1, 5 }, new[] { cfg.IntervalListMin, cfg.IntervalListMax, cfg.IntervalNextPageMin, cfg.IntervalNextPageMax, cfg.IntervalDetailMin, cfg.IntervalDetailMax });
		// Only non-emptiness is checked, so the exact default format can change without breaking
		// this test.
		Assert.NotEmpty(cfg.PhoneFormat);
		Assert.Equal("", cfg.FilterPhoneInitial);
		Assert.Equal("", cfg.FilterUrls);
	}

	[Fact]
	public void ProfileJsonFillsEveryField()
	{
		// Every field has a non-default value, so any field the model fails to map makes an
		// assertion fail.
		string json = "{\"data\":{\"about\":\"a\",\"anonymous\":true,\"has_phone\":true,\"id\":42,\"images\":[{\"url\":\"x\"},{}],\"is_banned\":true,\"is_business\":true,\"is_phone_visible\":true,\"lang\":\"id\",\"locations\":[{\"city\":\"B\"}],\"name\":\"Seller\",\"name_provided\":true,\"phone\":\"0812\",\"showroom_address\":{\"street\":\"s\"},\"verification_status\":\"ok\"}}";
		OlxUserData data = JsonConvert.DeserializeObject<OlxUser>(json).data;
		Assert.Equal("a", data.about);
		Assert.True(data.anonymous && data.has_phone && data.is_banned && data.is_business && data.is_phone_visible && data.name_provided);
		Assert.Equal(42, data.id);
		// The empty second image object still counts, which gives a length of 2.
		Assert.Equal(2, data.images.Length);
		Assert.Equal("id", data.lang);
		// Locations are checked only through their string form, so this does not fix their element
		// type.
		Assert.Contains("\"city\"", data.locations.ToString());
		Assert.Equal("Seller", data.name);
		Assert.Equal("0812", data.phone);
		Assert.NotNull(data.showroom_address);
		Assert.Equal("ok", data.verification_status);
	}
}
