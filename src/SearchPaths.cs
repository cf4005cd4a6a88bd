/*
 * Lazily created, process-wide list of library search paths, stored in application user data under
 * LibrarySearchPaths. The constructor loads the stored list. Add and Remove change only the
 * in-memory list and raise no notification, and Commit writes the list back. Only the Paths setter
 * schedules PropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vector.ITE.PersistentStorage;
using Vector.ITE.Utilities;

namespace Vector.ITE.ApplicationReusables
{
    public class SearchPaths
    {
        private const string LibrarySearchPathsPersistencyKey = "LibrarySearchPaths";
        public event EventHandler PropertyChanged;

        private List<String> mSettings;
        private static SearchPaths sInstance; 

        private SearchPaths()
        {
            mSettings = new List<String>();
            // The empty list is passed as the fallback, so a missing entry yields an empty list.
            mSettings 
              = PersistentStorageService.Instance.ApplicationUserData.GetValue(
                    EnumSettingsOwner.Application,
                    LibrarySearchPathsPersistencyKey,
                    mSettings);
        }

        public static SearchPaths Instance
        {
            get 
            {
                return sInstance ?? (sInstance = new SearchPaths());
            }
        }

        public IEnumerable<String> Paths
        {
            get
            {
                // This returns the live list, so later Add and Remove calls show through a
                // reference obtained earlier.
                return mSettings;
            }

            set
            {
                // A null value becomes an empty list. ToList copies the input, so later changes to
                // the caller's collection do not reach this list.
                mSettings = value == null ? new List<String>() : value.ToList();
                NotifyPropertyChanged();
            }
        }

        public void Add(string path)
        {
            mSettings.Add(path);
        }

        public void Remove(string path)
        {
            // List.Remove deletes only the first occurrence, and Add allows duplicates.
            mSettings.Remove(path);
        }

        public void Commit()
        {
            PersistentStorageService.Instance.ApplicationUserData.SetValue(
                            EnumSettingsOwner.Application,
                            LibrarySearchPathsPersistencyKey,
                            mSettings);
        }

        private void NotifyPropertyChanged()
        {
            if (PropertyChanged != null)
            {
                // The event is not raised immediately; it is handed to IdleEventHandler together
                // with this instance. Nothing is scheduled when there are no subscribers.
                IdleEventHandler.Instance.DoOnNextIdleDistinct(
                    () => { EventSupport.FireEvent(PropertyChanged, this, EventArgs.Empty); },
                    this
                );
            }
        }
    }
}
