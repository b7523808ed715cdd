/*
 * Builds the catalogue of kits available to target detection. The constructor first copies the
 * kits and their kit-info mapping from the kits controller. It then imports one kit per subfolder
 * of the plugin's kit folder, and these imported kits replace any controller kit with the same
 * name. Both getters hand out views over the resulting list and mapping.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using IOPath = System.IO.Path;
using IODirectory = System.IO.Directory;

using Dalsario.Infrastructure.Interfaces.RalsatraKits;
using Dalsario.ObjectModel.Kits;
using Dalsario.TargetDetectionPlugin.Common.Extensions;

namespace Dalsario.TargetDetectionPlugin.Services
{
    /// <summary>
    /// Defines the functions for target detection kdit service
    /// </summary>
    public class TargetDetectionKitsService : ITargetDetectionKitsService
    {
        /// <summary>
        /// Ralsatra kit items
        /// </summary>
        private readonly ObservableCollection<RalsatraKit> ralsatraKits;

        /// <summary>
        /// Folder where kits are imported
        /// </summary>
        private const string TargetDetectionKitInfoFile = @"Plugins\TargetDetection\RalsatraKits";

        /// <summary>
        /// Dictionary which maps the kit definitions
        /// </summary>
        private readonly Dictionary<RalsatraKit, KitInfo> kitDefinitions;

        /// <summary>
        /// Kit info loader interface
        /// </summary>
        private readonly IKitInfoLoadService kitInfoService;

        /// <summary>
        /// Initializes a new instance of the <see cref="TargetDetectionKitsService"/> class.
        /// </summary>
        /// <param name="ralsatraKitsController">The ralsatra kits controller.</param>
        /// <param name="kitInfoLoadService">Interactionlogic for lOad</param>
        public TargetDetectionKitsService(
            IRalsatraKitsController ralsatraKitsController,
            IKitInfoLoadService kitInfoLoadService)
        {
            kitInfoService = kitInfoLoadService;
            kitDefinitions = new Dictionary<RalsatraKit, KitInfo>();
            // Controller kits are loaded before the folder import so that imported kits can
            // replace them by name.
            ralsatraKits = new ObservableCollection<RalsatraKit>(ralsatraKitsController.KitsQuery);

            foreach (var ralsatraKitDefinition in ralsatraKitsController.MappedKitsToInfo)
            {
                kitDefinitions.Add(ralsatraKitDefinition.Key, ralsatraKitDefinition.Value);
            }

            // Must run last, because it edits the list and mapping filled above.
            InitializeTargetDetectionkits();
        }

        /// <summary>
        /// Gets the target detection kits list.
        /// </summary>
        /// <returns>
        /// Kits info list
        /// </returns>
        public List<RalsatraKit> GetTargetDetectionKitsList()
        {
            // Returns a new list, so callers cannot add or remove kits in the service's own
            // collection.
            return ralsatraKits.ToList();
        }

        /// <summary>
        /// Gets all kits mapping.
        /// </summary>
        /// <returns>
        /// Ralsatra kits and Kits info mapping
        /// </returns>
        public ReadOnlyDictionary<RalsatraKit, KitInfo> GetAllKitsMapping()
        {
            // Wraps the dictionary as a read-only view; no copy of the entries is made.
            return new ReadOnlyDictionary<RalsatraKit, KitInfo>(kitDefinitions);
        }

        /// <summary>
        /// Initializes the target detectionkits.
        /// </summary>
        private void InitializeTargetDetectionkits()
        {
            // Resolves relative to the application base directory, so the working directory has no
            // effect.
            string pluginKitsFolder = IOPath.Combine(AppDomain.CurrentDomain.BaseDirectory, TargetDetectionKitInfoFile);
            // If the folder is missing, only the controller kits remain and their order is left
            // unsorted.
            if (IODirectory.Exists(pluginKitsFolder))
            {
                foreach (var folder in IODirectory.GetDirectories(pluginKitsFolder))
                {
                    KitInfo targetDetectionKitInfo;
                    // Only the first .xml file found is imported. If a folder holds several, which
                    // one is taken depends on the order GetFiles returns; folders without one are
                    // skipped.
                    string kitFile = IODirectory.GetFiles(folder).FirstOrDefault(p => p.EndsWith(".xml", StringComparison.OrdinalIgnoreCase));

                    if (kitFile != null)
                    {
                        targetDetectionKitInfo = kitInfoService.ImportKitInfo(kitFile);

                        // Every other file in the folder, given as a full path, is recorded as a
                        // matching template of the kit.
                        foreach (var property in IODirectory.GetFiles(folder).Where(p => !p.EndsWith(".xml", StringComparison.OrdinalIgnoreCase)))
                        {
                            targetDetectionKitInfo.MatchingTemplates.Add(property);
                        }

                        // Catalog numbers are joined with "; ", so the numbers A and B become "A;
                        // B".
                        var ralsatraKit = new RalsatraKit
                                        {
                                            Application = targetDetectionKitInfo.Application,
                                            CatalogNumber = string.Join("; ", targetDetectionKitInfo.CatalogNumbers.CatalogNumber.Select(c => c.Number)),
                                            MaterialNumber = targetDetectionKitInfo.ProductNumber,
                                            KitName = targetDetectionKitInfo.Name,
                                            ReagentType = targetDetectionKitInfo.ReagentType,
                                            StartMaterial = targetDetectionKitInfo.StartMaterial
                                        };

                        // Kits are matched on name alone. Only the first kit with that name is
                        // replaced.
                        var existingRalsatraKit = ralsatraKits.FirstOrDefault(x => x.KitName == targetDetectionKitInfo.Name);

                        if (existingRalsatraKit != default(RalsatraKit))
                        {
                            ralsatraKits.Remove(existingRalsatraKit);
                            // If the old kit had no mapping, Remove just returns false.
                            kitDefinitions.Remove(existingRalsatraKit);
                        }

                        ralsatraKits.Add(ralsatraKit);
                        kitDefinitions.Add(ralsatraKit, targetDetectionKitInfo);
                    }
                }

                // Sorts by kit name, so imported kits do not simply stay at the end of the list.
                ralsatraKits.Sort(x => x.KitName);
            }
        }
    }
}
