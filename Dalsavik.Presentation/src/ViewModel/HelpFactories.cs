/*
 * Factory contracts that create and destroy an external import view model and profile email and
 * phone elements. Each Create is paired with a Destroy for the same type.
 */
#region Factories
namespace Dalsavik.Presentation.ViewModel
{
    public interface IExternalImportViewModelFactory
    {
        ExternalImportViewModel Create();
        void Destroy(ExternalImportViewModel instance);
    }
}
namespace Dalsavik.Presentation.Data
{
    public interface IProfileElementEmailFactory
    {
        ProfileElementEmail Create();
        void Destroy(ProfileElementEmail instance);
    }
}
namespace Dalsavik.Presentation.Data
{
    public interface IProfileElementPhoneFactory
    {
        ProfileElementPhone Create();
        void Destroy(ProfileElementPhone instance);
    }
}
#endregion
