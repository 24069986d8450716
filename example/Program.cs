/*
 * Runs each GNSS helper once and prints its result to the console. It covers Modified Julian Date
 * conversions in both directions, a Julian Date conversion, and the GPS day-plus-milliseconds and
 * tick conversions. It also builds geographic and Cartesian points, converts angles, and looks up
 * satellite system letters.
 */
using System;
using Alrinor.Spider.Commons.Gnss;
using NetTopologySuite.Geometries;

var noon = new DateTime(2000, 1, 1, 12, 0, 0, DateTimeKind.Utc);
Console.WriteLine($"MJD of {noon:O}: {noon.ToModifiedJulianDate()}");
// MJD -0.25 lies before the MJD epoch, so the reverse conversion must step back into 1858-11-16.
Console.WriteLine($"MJD -0.25: {(-0.25).ToDateTime():O}, MJD 51544.5: {51544.5.ToDateTimeOffset():O}");
Console.WriteLine($"JD 2451545.0: {2451545.0.JulianDateToDateTime():O}");
Console.WriteLine($"Day 60000 + 1 h: {GpsTimeHelper.ConvertToDatetimeOffset(60000, 3_600_000):O}");
// Tick 1250 is 250 ticks after the block's tick 1000, so at one millisecond per tick this prints
// 00:00:00.250 on day 60000.
Console.WriteLine($"Tick 1250 of a block at tick 1000: {GpsTimeHelper.AddRelativeTickCount(60000, 0, 1000, 1250):O}");
Console.WriteLine($"Relative time set: 0 {GpsTimeHelper.IsRelativeTimeSet(0)}, 42 {GpsTimeHelper.IsRelativeTimeSet(42)}");
// Latitude comes first and then longitude, both in radians; the point stores degrees with
// longitude as X.
Point geographic = PointHelper.CreatePointFromRadianLocation(0.8465, 0.1963, 520);
Console.WriteLine($"From radians: {geographic} (SRID {geographic.SRID}), empty: {geographic.IsEmpty()}");
Console.WriteLine($"From degrees: {PointHelper.CreatePointFromDegreeLocation(48.5, 11.25)}");
// The Cartesian point has no SRID, and its Z value is read back through GetHeight.
Point cartesian = PointHelper.CreatePointFromXYZ(4_157_222, 671_172, 4_774_685);
Console.WriteLine($"XYZ: {cartesian.GetCartesianX()} {cartesian.GetCartesianY()} {cartesian.GetHeight()}");
Console.WriteLine($"PI rad = {Math.PI.ToDegree()} deg, 90 deg = {90.0.ToRadian()} rad");
Console.WriteLine($"Galileo: {SatelliteSystemConstants.GetSatelliteSystemCharacter(SatelliteSystem.Galileo)}, 'c': {SatelliteSystemConstants.GetSatelliteSystemFromCharacter('c')}");
