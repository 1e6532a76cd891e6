namespace System.Drawing
{
    /// <summary>
    /// Has no members; only its presence on the assembly carries meaning.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    class BitmapSuffixInSameAssemblyAttribute : Attribute
    {
        public BitmapSuffixInSameAssemblyAttribute()
        {
        }
    }
}
