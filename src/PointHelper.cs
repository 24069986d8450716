/*
 * Builds NetTopologySuite points from latitude, longitude and height given in radians or degrees,
 * or from raw X, Y, Z values, and reads their parts back. Each factory replaces a NaN input with
 * 0.0 before building. Geographic points get SRID 4326 and XYZ points get SRID 0. The getters read
 * latitude from Y, longitude from X and height from Z, the same axes the factories fill.
 */
using System;
using NetTopologySuite.Geometries;

namespace Alrinor.Spider.Commons.Gnss;

public static class PointHelper
{
    public static Point CreatePointFromRadianLocation(double latitude, double longitude, double height)
    {
        if (double.IsNaN(longitude))
            longitude = 0.0;
        if (double.IsNaN(latitude))
            latitude = 0.0;
        if (double.IsNaN(height))
            height = 0.0;
        // Arguments arrive latitude first, but the point takes longitude as X and latitude as Y.
        return new Point(longitude.ToDegree(), latitude.ToDegree(), height) { SRID = 4326 };
    }

    public static Point CreatePointFromRadianLocation(double latitude, double longitude)
    {
        if (double.IsNaN(latitude))
            latitude = 0.0;
        if (double.IsNaN(longitude))
            longitude = 0.0;
        return new Point(longitude.ToDegree(), latitude.ToDegree()) { SRID = 4326 };
    }

    public static Point CreatePointFromDegreeLocation(double latitude, double longitude, double height)
    {
        if (double.IsNaN(longitude))
            longitude = 0.0;
        if (double.IsNaN(latitude))
            latitude = 0.0;
        if (double.IsNaN(height))
            height = 0.0;
        return new Point(longitude, latitude, height) { SRID = 4326 };
    }

    public static Point CreatePointFromDegreeLocation(double latitude, double longitude)
    {
        if (double.IsNaN(longitude))
            longitude = 0.0;
        if (double.IsNaN(latitude))
            latitude = 0.0;
        return new Point(longitude, latitude) { SRID = 4326 };
    }

    public static Point CreatePointFromXYZ(double x, double y, double z)
    {
        if (double.IsNaN(x))
            x = 0.0;
        if (double.IsNaN(y))
            y = 0.0;
        if (double.IsNaN(z))
            z = 0.0;
        // SRID 0 leaves this point without the 4326 geographic tag the other factories set.
        return new Point(x, y, z) { SRID = 0 };
    }

    public static double GetLatitude(this Point point) => point.Y;

    public static double GetLongitude(this Point point) => point.X;

    public static double GetCartesianX(this Point point) => point.X;

    public static double GetCartesianY(this Point point)=> point.Y;

    public static double GetHeight(this Point point)=> point.Z;

    /// <summary>
    /// A null point counts as empty, as does a point at 0, 0, 0, which is also what all-NaN input
    /// to the three-argument factories produces.
    /// </summary>
    public static bool IsEmpty(this Point point) => point == null || point.GetLongitude() == 0.0 && point.GetLatitude() == 0.0 && point.GetHeight() == 0.0;

    /// <summary>
    /// The factor is 180 divided by pi, so pi radians gives 180 degrees.
    /// </summary>
    public static double ToDegree(this double value) => value * 57.29577951308232;

    public static double ToRadian(this double value) => Math.PI / 180.0 * value;
}
