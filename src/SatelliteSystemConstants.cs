using System;

namespace Alrinor.Spider.Commons.Gnss;

/// <summary>Satellite system</summary>
public enum SatelliteSystem
{
    /// <summary>Unknown ("no system")</summary>
    None,
    /// <summary>Global Positioning System</summary>
    Gps,
    /// <summary>Global Navigation Satellite System (GLONASS)</summary>
    Glonass,
    /// <summary>European global navigation satellite system (Galileo)</summary>
    Galileo,
    /// <summary>Satellite-Based Augmentation System(SBAS) service provider</summary>
    Sbas,
    /// <summary>BeiDou Navigation Satellite System (BDS)</summary>
    BeiDou,
    /// <summary>Quasi-Zenith Satellite System (QZSS)</summary>
    Qzss,
    /// <summary>Navigation Indian Constellation (NAVIC)</summary>
    Navic,
    /// <summary>Locata (pseudolites only)</summary>
    Locata,
}

public static class SatelliteSystemConstants
{
    /// <summary>
    /// These letters are the constellation codes used by RINEX, for example G for GPS, R for
    /// GLONASS, E for Galileo and C for BeiDou.
    /// </summary>
    public static char GetSatelliteSystemCharacter(SatelliteSystem satelliteSystem)
    {
        return satelliteSystem switch
        {
            SatelliteSystem.None => 'N',
            SatelliteSystem.Gps => 'G',
            SatelliteSystem.Glonass => 'R',
            SatelliteSystem.Galileo => 'E',
            SatelliteSystem.Sbas => 'S',
            SatelliteSystem.BeiDou => 'C',
            SatelliteSystem.Qzss => 'J',
            SatelliteSystem.Navic => 'I',
            SatelliteSystem.Locata => 'L',
            _ => '?',
        };
    }
    
    public static SatelliteSystem GetSatelliteSystemFromCharacter(char satelliteSystem)
    {
        // Matching ignores case. Any unrecognised character maps to None, the same result as 'N',
        // so an invalid code cannot be told apart from "no system".
        return satelliteSystem switch
        {
            'N' or 'n' => SatelliteSystem.None,
            'G' or 'g' => SatelliteSystem.Gps,
            'R' or 'r' => SatelliteSystem.Glonass,
            'E' or 'e' => SatelliteSystem.Galileo,
            'S' or 's' => SatelliteSystem.Sbas,
            'C' or 'c' => SatelliteSystem.BeiDou,
            'J' or 'j' => SatelliteSystem.Qzss,
            'I' or 'i' => SatelliteSystem.Navic,
            'L' or 'l' => SatelliteSystem.Locata,
            _ => SatelliteSystem.None,
        };
    }
}

/// <summary>Satellite system combination</summary>
[Flags]
public enum SatelliteSystemCombination
{
    /// <summary>Unknown ("no system")</summary>
    Unknown = 0,
    /// <summary>Global Positioning System</summary>
    Gps = 1,
    /// <summary>Global Navigation Satellite System (GLONASS)</summary>
    Glonass = 2,
    /// <summary>European global navigation satellite system (Galileo)</summary>
    Galileo = 4,
    /// <summary>Satellite-Based Augmentation System(SBAS) service provider</summary>
    Sbas = 8,
    /// <summary>BeiDou Navigation Satellite System (BDS)</summary>
    BeiDou = 16,
    /// <summary>Quasi-Zenith Satellite System (QZSS)</summary>
    Qzss = 32,
    /// <summary>Navigation Indian Constellation (NAVIC)</summary>
    Navic = 64,
    /// <summary>Locata (pseudolites only)</summary>
    Locata = 128,
    /// <summary>All constellations</summary>
    All = 255,
}
