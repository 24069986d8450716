/*
 * Checks the PointHelper factories and the Point extensions. The geographic factories take
 * latitude first and produce WGS84 points (SRID 4326) with longitude as X, converting radians to
 * degrees. The XYZ factory keeps Cartesian values with SRID 0. NaN coordinates become zero, but an
 * omitted height stays NaN. IsEmpty holds for null and for a 3D point at the origin, but not for a
 * 2D one.
 */
using System;
using NetTopologySuite.Geometries;
using Xunit;

namespace Alrinor.Spider.Commons.Gnss.Tests;

public class PointHelperTests
{
    /// <summary>
    /// Angles are compared to nine decimals because radian input goes through floating-point
    /// conversion, while height must match exactly, NaN included.
    /// </summary>
    private static void AssertWgs84(Point point, double longitude, double latitude, double height)
    {
        Assert.Equal(4326, point.SRID);
        Assert.Equal(longitude, point.GetLongitude(), 9);
        Assert.Equal(latitude, point.GetLatitude(), 9);
        Assert.Equal(height, point.GetHeight());
    }

    [Fact]
    public void CreatePointFromRadianLocation_GivesDegreesWithLongitudeAsX()
    {
        // A latitude of PI/4 and a longitude of PI/2 come out as 45 and 90 degrees.
        AssertWgs84(PointHelper.CreatePointFromRadianLocation(Math.PI / 4, Math.PI / 2, 10), 90, 45, 10);
        // Leaving out the height leaves Z as NaN.
        AssertWgs84(PointHelper.CreatePointFromRadianLocation(Math.PI / 4, Math.PI / 2), 90, 45, double.NaN);
    }

    [Fact]
    public void CreatePointFromDegreeLocation_KeepsDegreesWithLongitudeAsX()
    {
        AssertWgs84(PointHelper.CreatePointFromDegreeLocation(48.5, 11.25, 500), 11.25, 48.5, 500);
        AssertWgs84(PointHelper.CreatePointFromDegreeLocation(48.5, 11.25), 11.25, 48.5, double.NaN);
    }

    [Fact]
    public void CreatePointFromXYZ_IsCartesianWithoutSrid()
    {
        Point point = PointHelper.CreatePointFromXYZ(4_000_000, 800_000, 4_900_000);
        Assert.Equal(0, point.SRID);
        // X, Y and Z come back unchanged, with Z read through GetHeight.
        Assert.Equal(4_000_000, point.GetCartesianX());
        Assert.Equal(800_000, point.GetCartesianY());
        Assert.Equal(4_900_000, point.GetHeight());
    }

    [Fact]
    public void Factories_MapNaNComponentsToZero()
    {
        AssertWgs84(PointHelper.CreatePointFromRadianLocation(double.NaN, double.NaN, double.NaN), 0, 0, 0);
        // An omitted height stays NaN, while an explicit NaN height became 0 on the line above.
        AssertWgs84(PointHelper.CreatePointFromRadianLocation(double.NaN, double.NaN), 0, 0, double.NaN);
        AssertWgs84(PointHelper.CreatePointFromDegreeLocation(double.NaN, double.NaN, double.NaN), 0, 0, 0);
        AssertWgs84(PointHelper.CreatePointFromDegreeLocation(double.NaN, double.NaN), 0, 0, double.NaN);
        Point cartesian = PointHelper.CreatePointFromXYZ(double.NaN, double.NaN, double.NaN);
        Assert.Equal(new[] { 0.0, 0.0, 0.0 }, new[] { cartesian.X, cartesian.Y, cartesian.Z });
    }

    [Fact]
    public void IsEmpty_OnlyForNullOrAllZero3DPoint()
    {
        Assert.True(((Point)null).IsEmpty());
        // All-NaN input becomes the point (0, 0, 0), which counts as empty.
        Assert.True(PointHelper.CreatePointFromDegreeLocation(double.NaN, double.NaN, double.NaN).IsEmpty());
        // Without a height, Z is NaN, so the point at 0, 0 is not empty.
        Assert.False(PointHelper.CreatePointFromDegreeLocation(0, 0).IsEmpty());
        Assert.False(PointHelper.CreatePointFromDegreeLocation(0, 0, 1).IsEmpty());
    }

    [Fact]
    public void ToDegreeAndToRadian_ConvertAngles()
    {
        Assert.Equal(180, Math.PI.ToDegree(), 12);
        Assert.Equal(Math.PI, 180.0.ToRadian(), 12);
    }
}
