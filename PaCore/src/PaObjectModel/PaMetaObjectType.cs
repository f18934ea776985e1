/*
 * Separates the two meta object kinds, parameters and counters, that GetNames filters on.
 */
namespace PaCore.PaObjectModel
{
    public enum PaMetaObjectType
    {
        Parameter, 
        Counter
    }
}
