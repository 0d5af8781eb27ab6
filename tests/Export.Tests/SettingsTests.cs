/*
 * Checks the settings round trip for both front ends. Edits go into a pending copy through the
 * view models, Save writes them to the settings file next to the test binaries, and Cancel
 * discards them. A reload, made by clearing the manager singleton, then reads back whatever was
 * saved. The settings file is deleted before and after each test, so any load sees either the
 * defaults or what that test saved, and Dispose leaves the SDS2 front end selected with no manager
 * loaded.
 */
using System;
using System.IO;
using System.Reflection;
using Core;
using Xunit;

namespace Export.Tests
{
    /// <summary>
    /// Both managers share one singleton slot, so each test starts the front end it needs as the
    /// program would, with no settings file beside it.
    /// </summary>
    public class SettingsTests : IDisposable
    {
        /// <summary>
        /// This is the same path that SDS2AnalysisTests.StartSDS2 deletes.
        /// </summary>
        private static readonly string _settingsFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConstantsCLI.SettingsFileName);

        public SettingsTests()
        {
            File.Delete(_settingsFile);
        }

        public void Dispose()
        {
            File.Delete(_settingsFile);
            _restart(FrontEndTypeCLI.SDS2);
        }

        /// <summary>
        /// Drops the loaded manager, as a new start of the program does.
        /// </summary>
        private static void _restart(FrontEndTypeCLI frontEnd)
        {
            // The front end is set first, and then the shared _instance field is cleared, so the
            // next Instance access has to load a new manager from the file or from defaults.
            ConstantsCLI.FrontEnd = frontEnd;
            typeof(SettingsManagerCLI).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        [Fact]
        public unsafe void SDS2SettingsSavedThroughTheWindowLoadAtTheNextStart()
        {
            _restart(FrontEndTypeCLI.SDS2);
            SDS2SettingsVM vm = new SDS2SettingsVM();
            bool nameFormatChanged = false;
            // WritePieceMark affects part names, so saving it should raise NameFormatChanged.
            SDS2SettingsManagerCLI.Instance.NameFormatChanged += () => nameFormatChanged = true;
            vm.WritePieceMark = false;
            vm.CustomToleranceMultiplier = 3.5;
            vm.Units = UnitType.Imperial;
            vm.DirectorySettingsViewModel.ExportDirectory = "exports";
            bool closed = false;
            vm.CloseEvent += () => closed = true;

            vm.Save.Execute(null);

            Assert.True(closed);
            Assert.True(nameFormatChanged);
            // Reads the native name formatter's flag through its pointer as a bool; after the save
            // it should follow WritePieceMark and read false.
            Assert.False(*(bool*)Module1.GetNameFormatter());
            // The reload shows that the values came from the file and not from the manager in
            // memory; Changes returning false means the freshly loaded pending copy matches the
            // saved settings.
            _restart(FrontEndTypeCLI.SDS2);
            SDS2SettingsCLI loaded = SDS2SettingsManagerCLI.Instance.Settings();
            Assert.False(loaded.WritePieceMark);
            Assert.Equal(3.5, loaded.CustomToleranceMultiplier);
            Assert.Equal(UnitType.Imperial, loaded.Units);
            Assert.Equal("exports", loaded.ExportDirectory);
            Assert.False(SettingsManagerCLI.BaseInstance.Changes());
        }

        [Fact]
        public void SDS2CancelRevertsThePendingCopy()
        {
            _restart(FrontEndTypeCLI.SDS2);
            SDS2SettingsVM vm = new SDS2SettingsVM();
            vm.WriteSolidBar = true;
            // A single edit is enough to make the pending copy differ from the saved settings.
            Assert.True(SettingsManagerCLI.BaseInstance.Changes());

            vm.Cancel.Execute(null);

            Assert.False(SettingsManagerCLI.BaseInstance.Changes());
            // A new view model starts from the pending copy, so it shows the reverted value, and
            // since Cancel writes nothing, no file exists.
            Assert.False(new SDS2SettingsVM().WriteSolidBar);
            Assert.False(File.Exists(_settingsFile));
        }

        [Fact]
        public void DeclinedReanalysisRevertsAndAcceptedOneRedoesIt()
        {
            _restart(FrontEndTypeCLI.SDS2);
            SDS2SettingsManagerCLI manager = SDS2SettingsManagerCLI.Instance;
            bool answer = false;
            int redone = 0;
            // The answer is read on each Save: false declines the reanalysis and true accepts it.
            manager.VerifyRedoAnalysis += () => answer;
            manager.RedoAnalysisSavedChanges += () => redone++;
            SDS2SettingsVM vm = new SDS2SettingsVM();

            vm.StraightPartsOnly = true;
            // Declining makes Save return false, reverts both the saved and the pending copies,
            // writes no file and does not raise RedoAnalysisSavedChanges.
            Assert.False(manager.Save());
            Assert.False(manager.Settings().StraightPartsOnly);
            Assert.False(manager.TempSettings().StraightPartsOnly);
            Assert.Equal(0, redone);
            Assert.False(File.Exists(_settingsFile));

            answer = true;
            // The edit has to be made again because the declined save reverted it.
            vm.StraightPartsOnly = true;
            Assert.True(manager.Save());
            Assert.True(manager.Settings().StraightPartsOnly);
            Assert.Equal(1, redone);
        }

        [Fact]
        public void TeklaSettingsSavedThroughTheWindowLoadAtTheNextStart()
        {
            _restart(FrontEndTypeCLI.FenneVan);
            Core.FenneVan.SettingsVM vm = new Core.FenneVan.SettingsVM();
            vm.LogCutCount = false;
            // As the assertion after the reload shows, index 3 of the name configuration is the
            // Material component.
            vm.NameConfigurationViewModel.Components[3].IsEnabled = true;
            vm.DirectorySettingsViewModel.OpenDirectoryOnSuccessfulExport = true;
            Assert.True(SettingsManagerCLI.BaseInstance.Changes());

            vm.Save.Execute(null);

            _restart(FrontEndTypeCLI.FenneVan);
            TeklaSettingsCLI loaded = TeklaSettingsManagerCLI.Instance.Settings();
            Assert.False(loaded.LogCutCount);
            Assert.True(loaded.OpenDirectoryOnSuccessfulExport);
            Assert.Equal(NameComponentType.Material, loaded.PartNameConfig[3].Type);
            Assert.True(loaded.PartNameConfig[3].IsEnabled);
            Assert.False(TeklaSettingsManagerCLI.Instance.Changes());
        }

        [Fact]
        public void TeklaCancelRevertsThePendingCopy()
        {
            _restart(FrontEndTypeCLI.FenneVan);
            Core.FenneVan.SettingsVM vm = new Core.FenneVan.SettingsVM();
            vm.WeepHoleFix = false;
            vm.NameConfigurationViewModel.Components[0].IsEnabled = false;
            // Both a plain flag and a name component count as pending changes, and Cancel puts
            // both back to true.
            Assert.True(TeklaSettingsManagerCLI.Instance.Changes());

            vm.Cancel.Execute(null);

            Assert.False(TeklaSettingsManagerCLI.Instance.Changes());
            Assert.True(TeklaSettingsManagerCLI.Instance.TempSettings().WeepHoleFix);
            Assert.True(TeklaSettingsManagerCLI.Instance.TempSettings().PartNameConfig[0].IsEnabled);
        }

        [Fact]
        public void AnInvalidNameConfigurationIsRepairedToTheDefaults()
        {
            _restart(FrontEndTypeCLI.FenneVan);
            TeklaSettingsManagerCLI manager = TeklaSettingsManagerCLI.Instance;
            TeklaSettingsCLI pending = manager.TempSettings();
            // The part mark listed twice and the GUID missing.
            pending.PartNameConfig[6] = new NameComponent(NameComponentType.PartMark, false);
            pending.PartNameConfig[1].IsEnabled = false;

            // Save still returns true with this configuration and leaves no pending changes.
            Assert.True(manager.Save());
            Assert.False(manager.Changes());

            // The saved configuration is checked after a reload, one component at a time, against
            // a new SetDefaultPartNameConfig result of the same length.
            TeklaSettingsCLI defaults = new TeklaSettingsCLI();
            defaults.SetDefaultPartNameConfig();
            _restart(FrontEndTypeCLI.FenneVan);
            TeklaSettingsCLI loaded = TeklaSettingsManagerCLI.Instance.Settings();
            Assert.Equal(defaults.PartNameConfig.Count, loaded.PartNameConfig.Count);
            for (int i = 0; i < defaults.PartNameConfig.Count; i++)
            {
                Assert.False(loaded.PartNameConfig[i].IsDifferentFrom(defaults.PartNameConfig[i]));
            }
        }
    }
}
