/*
 * Turns a localization key, with an optional parameter, into display text.
 */
namespace Dalsavik.Presentation.Tools
{
    public interface IModelLocalizationEngine
    {
        string Localize(string key, string param = null);
    }
}
