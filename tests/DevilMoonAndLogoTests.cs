/*
 * Placing the giant moon card must announce the devil-moon challenge, but only in an ascension run
 * where that challenge is active. A separate check covers the logo appearance, which must leave
 * exactly one decal and a forced emissive portrait.
 */
using System.Linq;
using DiskCardGame;
using InscryptionAPI.Ascension;
using Xunit;

public class DevilMoonAndLogoTests : GameTest
{
    /// <summary>
    /// Single works because the plug-in registers exactly one challenge, and it throws if that
    /// count ever changes.
    /// </summary>
    private static readonly AscensionChallenge DevilMoon = ChallengeManager.NewChallenges.Single().challengeType;

    [Fact]
    public void TheMoonShowsTheChallengeInAnAscensionRunWithItOn()
    {
        SaveFile.IsAscension = true;
        AscensionSaveData.Data.activeChallenges.Add(DevilMoon);
        Place("MIVARO_jz", 1);
        // The first card shows no activation message, so the message that follows can only come
        // from the moon.
        Assert.DoesNotContain("activated", Shown.ToString());
        Place("!GIANTCARD_MOON");
        Assert.Equal($"Challenge {(int)DevilMoon} activated", LastLineShown);
        Assert.Equal("!GIANTCARD_MOON", Board.PlayerSlotsCopy[0].Card.Info.name);
    }

    [Fact]
    public void TheMoonWithTheChallengeOffShowsNothing()
    {
        SaveFile.IsAscension = true;
        Place("!GIANTCARD_MOON");
        Assert.Empty(Shown.ToString());
        Assert.Equal("!GIANTCARD_MOON", Board.PlayerSlotsCopy[0].Card.Info.name);
    }

    [Fact]
    public void LogoAppearanceShowsOnlyTheLogoWithAnEmissivePortrait()
    {
        PlayableCard card = Place("MIVARO_fujizhe");
        Assert.Equal("logo", card.Info.TempDecals.Single().name);
        Assert.True(card.RenderInfo.forceEmissivePortrait);
    }
}
