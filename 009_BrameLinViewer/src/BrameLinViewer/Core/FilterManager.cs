/*
 * Keeps a list of named filters, each stored with its name in a FilterWrapper. The list is created
 * on first access through LoadedFilters. Registering a name that is already present does nothing,
 * and unregistering removes the entry with that name.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BrameLinViewer.Core
{
    class FilterManager
    {
        #region Properties
        IList<FilterWrapper> loadedFilters;
        internal IList<FilterWrapper> LoadedFilters
        {
            get
            {
                if (loadedFilters == null)
                {
                    loadedFilters = new List<FilterWrapper>();
                }
                return loadedFilters;
            }
            private set
            {
                loadedFilters = value;
            }
        }
        #endregion

        #region Methods
        internal void RegisterFilter(string Name, BrameLinFilter Filter)
        {
            // Names are compared by exact string equality, so the first filter registered under a
            // name stays. Going through the getter here creates the list, so the later Add on the
            // field cannot hit null.
            if (LoadedFilters.FirstOrDefault(s => s.Name == Name) == null)
            {
                loadedFilters.Add(new FilterWrapper(Name, Filter));
            }
        }

        internal void UnregisterFilter(string Name)
        {
            // An unknown name leaves the list unchanged.
            FilterWrapper selectedFilter = LoadedFilters.FirstOrDefault(s => s.Name == Name);
            if (selectedFilter != null)
            {
                loadedFilters.Remove(selectedFilter);
            }
        }
        #endregion
    }
}
