/*
 * Contract to preview, print, or render a passed object as PDF bytes.
 */
namespace Veldazo
{
    public interface ILLDocumentPresentation
    {
        void DocumentPresentationPreview(object passedObject);
        void DocumentPresentationPrint(object passedObject);
        byte[] DocumentPresentationGetPDF(object passedObject);
    }
}
