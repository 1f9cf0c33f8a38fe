/*
 * Adds tag cloning; because Clone returns T, T cannot stay contravariant.
 */
namespace RENLATIA.XcFramework.Component.Table
{
    public interface ICFragmentedTableService<T> : ICTableService<T>
    {
        T Clone(T source);
    }
}
