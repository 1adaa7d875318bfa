/*
 * A data object whose UserName is held in the shared DataStoreGlobalStorage singleton, so every
 * instance reads and writes one value. When that value changes, the global storage calls
 * FirePropertyChanged on each registered instance, which raises that instance's PropertyChanged
 * event.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Markup;
using System.Windows.Controls;
using System.Windows.Ink;
using System.ComponentModel;

namespace Expression.Blend.DataStore.DataStore
{
    public class DataStore : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public void FirePropertyChanged(string propertyName)
        {
            OnPropertyChanged(propertyName);
        }
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private string _UserName = string.Empty;

        public DataStore()
        {
            // Required to initialize variables
            try
            {
                Uri resourceLocater = new Uri("/LoginExample.Screens;component/DataStore/DataStore/DataStore.xaml", UriKind.Relative);
                // The XAML is loaded and the instance registered only if the resource exists.
                // Loading stays set during LoadComponent so that the global storage can drop
                // UserName values from markup. Exceptions are swallowed, and the instance is then
                // left unregistered.
                if (Application.GetResourceStream(resourceLocater) != null)
                {
                    DataStoreGlobalStorage.Singleton.Loading = true;
                    Application.LoadComponent(this, resourceLocater);
                    DataStoreGlobalStorage.Singleton.Loading = false;
                    DataStoreGlobalStorage.Singleton.Register(this);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Delegates to the singleton, so a value set through one instance is seen by all.
        /// </summary>
        public string UserName
        {
            get
            {
                return DataStoreGlobalStorage.Singleton.UserName;
            }

            set
            {
                DataStoreGlobalStorage.Singleton.UserName = value;
            }
        }
    }

}
