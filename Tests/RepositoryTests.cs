/*
 * Checks both repositories and the SeriesByMod procedure against sums worked out from six seeded
 * rows, plus a saved status change and a NULL count.
 */
using System.IO;
using System.Linq;
using CustomerVPNLib;
using IntranetOracleData;
using Xunit;

// One class: the tests share sites.db, so they run one after another, each on a fresh one.
public class RepositoryTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so this reseeding runs before every Fact and
    /// earlier updates do not carry over.
    /// </summary>
    public RepositoryTests()
    {
        File.Delete("sites.db");
        using var db = new IntranetOracleDataEntities();
        foreach (var site in new[] { "CT North T1 Up 3", "CT North T1 Up 2", "CT South T1 Up 4", "CT South T2 Down 7", "MR North T1 Up 5", "CT North  Up 1" })
            db.Database.ExecuteSqlCommand("INSERT INTO IVCaptureSites (MODALITY, zone, tunnel, status, Count) VALUES ({0}, {1}, {2}, {3}, {4})",
                site.Split(' '));
    }

    [Fact]
    public void CustomerVPNRepositoryQueriesAndSaves()
    {
        using var vpn = new EfCustomerVPNRepository();
        var ct = vpn.GetIVCaptureSites("CT").ToList();
        Assert.Equal(5, ct.Count);
        Assert.All(ct, s => Assert.Equal("CT", s.MODALITY));
        // North 6 is 3+2+1, which includes the empty-tunnel row, and South 4 leaves out the Down
        // row of 7.
        Assert.Equal(new[] { "North 6", "South 4" }, vpn.GetCTUp().ToList().Select(z => z.zone + " " + z.Count).OrderBy(z => z));
        Assert.Equal(5, vpn.GetSiteCount("T1", "Up", "CT", "North"));
        Assert.Equal(0, vpn.GetSiteCount("T2", "Up", "CT", "North"));
        ct[0].status = "Down";
        vpn.SaveChanges();
        using var again = new EfCustomerVPNRepository();
        Assert.Equal("Down", again.GetIVCaptureSites("CT").ToList().Single(s => s.ID == ct[0].ID).status);
    }

    [Fact]
    public void IntranetOracleDataSiteCount()
    {
        using var data = new EfIntranetOracleDataRepository();
        Assert.Equal(5, data.GetSiteCount("T1", "Up", "CT", "North"));
        Assert.Equal(0, data.GetSiteCount("T2", "Up", "CT", "North"));
        // A null tunnel gives 1, which is only the row seeded with an empty tunnel, not the 6 of
        // all CT North Up rows.
        Assert.Equal(1, data.GetSiteCount(null, "Up", "CT", "North"));
        using var db = new IntranetOracleDataEntities();
        db.Database.ExecuteSqlCommand("UPDATE IVCaptureSites SET Count = NULL WHERE tunnel = 'T2'");
        // Once the T2 row's Count is NULL, the sum is expected to throw rather than give 0.
        Assert.Throws<System.InvalidOperationException>(() => data.GetSiteCount("T2", "Down", "CT", "South"));
    }

    [Fact]
    public void SeriesByModGroupsAndNullMatchesAny()
    {
        using var db = new IntranetOracleDataEntities();
        var rows = db.usp_IVCaptureSites_SeriesByMod("CT", null, "Up", null).Select(r => $"{r.zone} {r.tunnel} {r.Count}");
        // North T1 5 groups 3 and 2, and the empty-tunnel row forms its own group, hence the two
        // spaces in "North  1".
        Assert.Equal(new[] { "North  1", "North T1 5", "South T1 4" }, rows.OrderBy(r => r));
    }
}
