/*
 * Contract for types that apply localization when Localize is called.
 */
namespace Soldevio.Desktop
{
   public  interface ILocalized
    {
       void Localize();
    }
}
