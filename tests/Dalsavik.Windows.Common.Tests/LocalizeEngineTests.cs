/*
 * Checks that LocalizeEngine answers model strings once registered in SimpleIoc, answers UI
 * strings directly, and returns an unknown key unchanged.
 */
using Dalsavik.Presentation.Tools;
using Dalsavik.Windows.Common.Localization;
using GalaSoft.MvvmLight.Ioc;
using Xunit;

namespace Dalsavik.Windows.Common.Tests
{
    public class LocalizeEngineTests
    {
        [Fact]
        public void ModelLocalizationReadsModelLocalsThroughTheRegisteredEngine()
        {
            // SimpleIoc.Default is shared by the whole process, so this registration stays in
            // place for later tests in the same run.
            SimpleIoc.Default.Register<IModelLocalizationEngine, LocalizeEngine>();

            Assert.Equal("Away", ModelLocalization.Localize("PresenceState_Away"));
        }

        [Fact]
        public void UILocalsReadsTheUIStrings()
        {
            Assert.Equal("Sign in", LocalizeEngine.UILocals("LoginBtn"));
        }

        [Fact]
        public void UnknownKeyGivesTheKeyItself()
        {
            Assert.Equal("NoSuchKey", new LocalizeEngine().Localize("NoSuchKey"));
        }
    }
}
