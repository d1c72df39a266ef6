/*
 * Exposes one untyped value that can be read and set.
 */
namespace Jalmenex.GeneralData
{
    public interface IValueViewModel
    {
        object ValueObject { get; set; }
    }
}
