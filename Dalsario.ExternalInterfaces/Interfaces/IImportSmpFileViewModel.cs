namespace Dalsario.ExternalInterfaces.Interfaces
{
    /// <summary>
    /// The dialog importing the sample values (names, types, concentrations) of a file of the
    /// cycler's own software.
    /// </summary>
    public interface IImportSmpFileViewModel : IModalDialogForImportSamplesViewModel
    {
    }
}
