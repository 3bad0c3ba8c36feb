namespace A {
    
    /// <summary>
    /// The reader of the proxy's hidden string table (property names passed to RaisePropertyChanged).
    /// The table is not in the repository, so it decodes nothing: every string it gives is null.
    /// </summary>
    internal class cfcc3e220362c3999b264080674d15a67 {
        
        internal static string c395faae16830e87aac7437385ec523f7(int offset) {
            return null;
        }
    }
}
