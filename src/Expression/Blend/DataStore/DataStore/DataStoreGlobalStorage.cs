/*
 * Holds one process-wide UserName shared by all DataStore instances and forwards change
 * notifications to each of them. Instances register through weak references, so the list does not
 * keep them alive, and OnPropertyChanged skips collected ones. Loading is set by DataStore while
 * its XAML loads. Once any instance is registered, UserName assignments are dropped while Loading
 * is set, so a later DataStore's markup cannot overwrite the shared value.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Markup;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Collections.Generic;

namespace Expression.Blend.DataStore.DataStore
{
    public class DataStoreGlobalStorage
    {
        public static DataStoreGlobalStorage Singleton;
        /// <summary>
        /// Entries for collected instances stay in the list and still count toward registrar.Count.
        /// </summary>
        private List<WeakReference> registrar = new List<WeakReference>();

        public bool Loading { get; set; }

        private string _UserName = string.Empty;

        public DataStoreGlobalStorage()
        {
        }

        static DataStoreGlobalStorage()
        {
            Singleton = new DataStoreGlobalStorage();
        }

        public void Register(DataStore dataStore)
        {
            registrar.Add(new WeakReference(dataStore));
        }
        public void OnPropertyChanged(string property)
        {
            foreach (WeakReference weakref in registrar)
            {
                DataStore dataStore = (DataStore)weakref.Target;
                if (dataStore == null)
                    continue;

                dataStore.FirePropertyChanged(property);
            }
        }

        /// <summary>
        /// During the first DataStore's load the list is empty and its markup value is accepted.
        /// During a later load Count is at least 1 and assignment is refused.
        /// </summary>
        public bool AssignementAllowed 
        {
            get
            {
                if (Loading && registrar.Count > 0)
                    return false;
                return true;
            }
        }
        public string UserName
        {
            get
            {
                return _UserName;
            }

            set
            {
                if (!AssignementAllowed)
                    return;

                // Assigning an equal value raises no notification.
                if (_UserName != value)
                {
                    _UserName = value;
                    OnPropertyChanged("UserName");
                }
            }
        }
    
    }
}
