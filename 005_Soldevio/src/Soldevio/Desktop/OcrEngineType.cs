/*
 * Selects the OCR engine; TESSERACT is zero and thus the default value.
 */
namespace Soldevio.Desktop
{
	public enum OcrEngineType
	{
		TESSERACT,
		IRIS
	}
}
