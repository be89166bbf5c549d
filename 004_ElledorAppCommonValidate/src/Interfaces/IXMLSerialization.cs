/*
 * Two parameterless hooks, XMLPreProcess and XMLPostProcess, that implementers run around XML
 * handling.
 */
namespace Elledor.App.Common.Validate.Interfaces
{
    public interface IXMLSerialization
    {
        void XMLPreProcess();
        void XMLPostProcess();
    }
}
