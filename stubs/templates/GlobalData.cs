// Stands in for the maker's forms framework "templates": the state that the forms share.
namespace templates
{
    /// <summary>The shared state; Program.global holds the one instance, Current.</summary>
    public class GlobalData
    {
        public static readonly GlobalData Current = new GlobalData();

        /// <summary>The logged-in user.</summary>
        public string username { get; set; }
        /// <summary>The key that a picking list or a saved edit form hands back.</summary>
        public string InputBoxText { get; set; }
    }

    public class user
    {
        public string username { get; set; }
        public string password { get; set; }
    }
}
