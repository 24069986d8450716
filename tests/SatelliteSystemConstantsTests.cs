/*
 * Checks that every SatelliteSystem value maps to one letter and back, with lookup accepting lower
 * case. It also checks the fallbacks for unknown input, and that the All flag equals every other
 * SatelliteSystemCombination flag combined.
 */
using System;
using Xunit;

namespace Alrinor.Spider.Commons.Gnss.Tests;

public class SatelliteSystemConstantsTests
{
    [Fact]
    public void Characters_AreRinexLettersReadInEitherCase()
    {
        // In ascending value order, the members map to these letters one for one, so adding or
        // reordering members changes this string.
        Assert.Equal("NGRESCJIL", string.Concat(Array.ConvertAll(Enum.GetValues<SatelliteSystem>(), SatelliteSystemConstants.GetSatelliteSystemCharacter)));
        foreach (SatelliteSystem system in Enum.GetValues<SatelliteSystem>())
        {
            char letter = SatelliteSystemConstants.GetSatelliteSystemCharacter(system);
            Assert.Equal(system, SatelliteSystemConstants.GetSatelliteSystemFromCharacter(letter));
            Assert.Equal(system, SatelliteSystemConstants.GetSatelliteSystemFromCharacter(char.ToLowerInvariant(letter)));
        }
    }

    [Fact]
    public void UnknownValues_GiveNoneOrQuestionMark()
    {
        Assert.Equal(SatelliteSystem.None, SatelliteSystemConstants.GetSatelliteSystemFromCharacter('X'));
        // 99 is not a defined member, so it falls back to a question mark.
        Assert.Equal('?', SatelliteSystemConstants.GetSatelliteSystemCharacter((SatelliteSystem)99));
    }

    [Fact]
    public void CombinationAll_HoldsEveryConstellation()
    {
        SatelliteSystemCombination every = SatelliteSystemCombination.Unknown;
        foreach (SatelliteSystemCombination system in Enum.GetValues<SatelliteSystemCombination>())
            every |= system == SatelliteSystemCombination.All ? 0 : system;
        Assert.Equal(SatelliteSystemCombination.All, every);
    }
}
