namespace Dalsario.Process.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using Microsoft.Practices.Unity;
    using Dalsario.Infrastructure.Interfaces.RalsatraKits;
    using Xunit;

    /// <summary>
    /// The kits of the kit folder (RalsatraKits beside the program): a kit file and the run templates beside it.
    /// </summary>
    public class KitTests
    {
        [Fact]
        public void KitFolder_GivesTheKitsWithTheirCatalogNumbersAndTemplates_AndPassesOverAFolderWithNoKitFile()
        {
            // As RalsatraKitsController.InitializeRepository names the folder.
            var repository = AppDomain.CurrentDomain.BaseDirectory + "RalsatraKits";
            var kitFolder = Path.Combine(repository, "hbv");
            Directory.CreateDirectory(kitFolder);
            Directory.CreateDirectory(Path.Combine(repository, "empty"));
            try
            {
                File.WriteAllText(Path.Combine(kitFolder, "kit.xml"), @"<?xml version=""1.0"" encoding=""utf-8""?>
<KitInfo>
  <Name>HBV PCR Kit</Name>
  <Application>Virology</Application>
  <ProductNumber>4711</ProductNumber>
  <CatalogNumbers><CatalogNumber>A1</CatalogNumber><CatalogNumber>B2</CatalogNumber></CatalogNumbers>
</KitInfo>");
                var template = Path.Combine(kitFolder, "hbv.ret");
                File.WriteAllText(template, "template");

                var kits = ProcessContainer.Create().Resolve<IRalsatraKitsController>();

                var kit = kits.KitsQuery.Single();
                Assert.Equal("HBV PCR Kit", kit.KitName);
                Assert.Equal("A1;B2", kit.CatalogNumber);
                Assert.Equal("4711", kit.MaterialNumber);
                Assert.Equal(new[] { template }, kits.MappedKitsToInfo[kit].MatchingTemplates);
            }
            finally
            {
                Directory.Delete(repository, true);
            }
        }
    }
}
