/*
 * Starts the Gojo survivor as a BepInEx plugin that every player must have in the same version.
 * Awake first asks the core contract to accept this plugin and stops there if it refuses.
 * Otherwise it registers its directory, then runs text, assets, sounds and the survivor as named
 * steps, and ends with a load report.
 */
using BepInEx;
using GojoSatoruMod.Content;
using System.IO;
using R2API.Utils;
using UnityEngine;

namespace GojoSatoruMod.Gojo
{
    [BepInPlugin(PluginGuid, PluginName, PluginVersion)]
    [BepInDependency("com.bepis.r2api", BepInDependency.DependencyFlags.HardDependency)]
    [BepInDependency("dev.draralix.satorugojo", "1.4.3")]
    [NetworkCompatibility(CompatibilityLevel.EveryoneMustHaveMod, VersionStrictness.EveryoneNeedSameModVersion)]
    public sealed class GojoPlugin : BaseUnityPlugin
    {
        public const string PluginGuid = "dev.draralix.gojo";
        public const string PluginVersion = "1.4.4";
        public const string PluginName = "Satoru Gojo";

        void Awake()
        {
            // Both PluginVersion and GeneratedVersion.Value are passed, and both read 1.4.4 here.
            if (!JujutsuCoreContract.Accepts(1, PluginVersion, PluginName, GeneratedVersion.Value, Logger))
            {
                return;
            }

            // This mark is taken before any step, so Loaded can compare against it at the end.
            var failuresBefore = JujutsuStartup.FailureMark();
            JujutsuStartup.UseHost(this);
            JujutsuAssetPaths.AddPlugin(Path.GetDirectoryName(Info.Location));
            JujutsuStartup.Step("Gojo's text", GojoLanguage.Register);
            JujutsuStartup.Step("Gojo's assets", GojoAssets.Initialize);
            // StartCoroutine runs on this plugin, so sound loading can continue after Awake
            // returns.
            JujutsuStartup.Step("Gojo's sounds", () => StartCoroutine(GojoAssets.LoadAttackSounds()));
            JujutsuStartup.Survivor("Gojo", GojoSurvivor.Initialize);
            JujutsuStartup.Loaded(PluginName, PluginVersion, failuresBefore, Logger);
        }
    }
}
