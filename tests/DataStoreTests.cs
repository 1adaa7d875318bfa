/*
 * Tests how DataStore instances share a user name through a DataStoreGlobalStorage, and that
 * DataStore's compiled XAML is embedded. Each test builds stores through Registered rather than
 * the constructor.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Runtime.CompilerServices;
using Expression.Blend.DataStore.DataStore;
using Xunit;

namespace LoginExample.Screens.Tests
{
    public class DataStoreTests
    {
        // The constructor calls WPF's Application, which cannot load on Linux.
        private static DataStore Registered(DataStoreGlobalStorage storage)
        {
            // GetUninitializedObject skips every constructor and field initializer, so the store
            // has only default fields and must be registered by hand.
            DataStore dataStore = (DataStore)RuntimeHelpers.GetUninitializedObject(typeof(DataStore));
            storage.Register(dataStore);
            return dataStore;
        }

        [Fact]
        public void UserNameIsSharedAndNotifiesEachLiveDataStoreOnce()
        {
            // Both stores join the same storage, so a name set through one is read back through
            // the other.
            DataStore first = Registered(DataStoreGlobalStorage.Singleton);
            DataStore second = Registered(DataStoreGlobalStorage.Singleton);
            List<string> firstChanges = new List<string>();
            List<string> secondChanges = new List<string>();
            first.PropertyChanged += (sender, e) => firstChanges.Add(e.PropertyName);
            second.PropertyChanged += (sender, e) => secondChanges.Add(e.PropertyName);

            first.UserName = "Ada";
            // Assigning the same value again must raise no second event, which is why each list
            // expects exactly one entry.
            first.UserName = "Ada";

            Assert.Equal("Ada", second.UserName);
            Assert.Equal(new[] { "UserName" }, firstChanges);
            Assert.Equal(new[] { "UserName" }, secondChanges);
        }

        [Fact]
        public void LoadingKeepsTheFirstStoredNameOnly()
        {
            DataStoreGlobalStorage storage = new DataStoreGlobalStorage();
            // While Loading is true, only the first name assigned is kept, so "Reloaded" is
            // ignored.
            storage.Loading = true;
            storage.UserName = "Stored";
            Registered(storage);
            storage.UserName = "Reloaded";
            Assert.Equal("Stored", storage.UserName);

            // Once Loading is cleared, an assignment replaces the stored name.
            storage.Loading = false;
            storage.UserName = "Typed";
            Assert.Equal("Typed", storage.UserName);
        }

        [Fact]
        public void StoredValuesAreBuiltWhereTheConstructorLoadsThem()
        {
            // "/LoginExample.Screens;component/DataStore/DataStore/DataStore.xaml", as compiled by WPF.
            using ResourceReader reader = new ResourceReader(typeof(DataStore).Assembly.GetManifestResourceStream("LoginExample.Screens.g.resources"));
            // WPF stores the XAML as lowercase .baml keys inside the assembly's g.resources.
            Assert.Contains("datastore/datastore/datastore.baml", reader.Cast<DictionaryEntry>().Select(entry => (string)entry.Key));
        }
    }
}
