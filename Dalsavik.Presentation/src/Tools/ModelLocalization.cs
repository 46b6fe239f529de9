/*
 * Forwards localization requests to an IModelLocalizationEngine resolved from SimpleIoc.Default on
 * first use and kept in a static field, so the engine must be registered before the first Localize
 * call.
 */
namespace Dalsavik.Presentation.Tools
{
    using Castle.Core.Internal;

    using GalaSoft.MvvmLight.Ioc;
    using GalaSoft.MvvmLight.Messaging;

    using Dalsavik.Presentation.ViewModel;

    public static class ModelLocalization
    {
        private static volatile IModelLocalizationEngine m_ModelLocalizationEngine = null;

        public static string Localize(string key, string param = null)
        {
            if (m_ModelLocalizationEngine == null)
            {
                m_ModelLocalizationEngine = SimpleIoc.Default.GetInstance<IModelLocalizationEngine>();
            }

            return m_ModelLocalizationEngine.Localize(key, param);
        }
    }
}
