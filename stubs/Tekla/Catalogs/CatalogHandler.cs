// Part of the stand-in for the Tekla Structures Open API.
namespace Tekla.Structures.Catalogs
{
    /// <summary>Access to the profile catalog, read once per process from profiles.txt beside the assembly.</summary>
    public class CatalogHandler
    {
        public CatalogHandler() { }

        /// <summary>True when profiles.txt was found and read without error.</summary>
        public bool GetConnectionStatus()
        {
            return ProfileCatalog.Default.Loaded;
        }

        /// <summary>A new enumerator over fresh items, in file order (empty when not connected).</summary>
        public ProfileItemEnumerator GetProfileItems()
        {
            return new ProfileItemEnumerator(ProfileCatalog.Default);
        }
    }

    public class ProfileItemEnumerator
    {
        readonly ProfileCatalog _catalog;
        int _index = -1;
        ProfileItem _current;

        internal ProfileItemEnumerator(ProfileCatalog catalog)
        {
            _catalog = catalog;
        }

        /// <summary>The number of items MoveNext yields in all.</summary>
        public int GetSize()
        {
            return _catalog.Count;
        }

        public bool MoveNext()
        {
            if (_index < _catalog.Count) _index++;
            _current = _index < _catalog.Count ? _catalog.CreateItem(_index) : null;
            return _current != null;
        }

        /// <summary>The item MoveNext moved to, or null before the first and after the last.</summary>
        public ProfileItem Current
        {
            get { return _current; }
        }
    }
}
