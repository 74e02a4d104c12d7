/*
 * Rebuilds sites.db, seeds five site rows, then prints what both repositories and the SeriesByMod
 * procedure return for them. Last, it changes the only MR row's status, saves through the same
 * repository, and reads the row back through a new one to show that the change was stored.
 */
using System;
using System.IO;
using System.Linq;
using CustomerVPNLib;
using IntranetOracleData;

File.Delete("sites.db");
using var db = new IntranetOracleDataEntities();
// Each string splits on single spaces into the five column values, and the double space in the
// last one gives an empty tunnel.
foreach (var site in new[] { "CT North T1 Up 3", "CT North T1 Up 2", "CT South T2 Down 4", "MR North T1 Up 5", "CT North  Up 1" })
    db.Database.ExecuteSqlCommand("INSERT INTO IVCaptureSites (MODALITY, zone, tunnel, status, Count) VALUES ({0}, {1}, {2}, {3}, {4})",
        site.Split(' '));
using var vpn = new EfCustomerVPNRepository();
Console.WriteLine("CT sites: " + string.Join(", ", vpn.GetIVCaptureSites("CT").ToList().Select(s => s.zone + " " + s.tunnel)));
Console.WriteLine("CT up per zone: " + string.Join(", ", vpn.GetCTUp().ToList().Select(z => z.zone + " " + z.Count)));
Console.WriteLine("Count T1/Up/CT/North: " + vpn.GetSiteCount("T1", "Up", "CT", "North"));
using var data = new EfIntranetOracleDataRepository();
Console.WriteLine("Summed count T1/Up/CT/North: " + data.GetSiteCount("T1", "Up", "CT", "North"));
Console.WriteLine("Summed count, null tunnel: " + data.GetSiteCount(null, "Up", "CT", "North"));
foreach (var row in db.usp_IVCaptureSites_SeriesByMod(null, null, null, null))
    Console.WriteLine($"Series: {row.MODALITY} {row.zone} {row.tunnel} {row.status} {row.Count}");
vpn.GetIVCaptureSites("MR").ToList()[0].status = "Down";
vpn.SaveChanges();
Console.WriteLine("MR status after the saved change: " + new EfCustomerVPNRepository().GetIVCaptureSites("MR").ToList()[0].status);
