/*
 * Wraps one merge tag field string, set by the constructor and changeable afterwards through the
 * internal property.
 */
namespace Common
{
    sealed class MergeTagFieldHolder
    {
        string mergeTagField;
        internal MergeTagFieldHolder(string mergeTagField) { MergeTagField = mergeTagField; }
        internal string MergeTagField { get => mergeTagField; set => mergeTagField = value; }
    }
}
