/*
 * Checks that StateManager and CurrentUser keep their values in the current HTTP session. Each
 * test starts from the empty session that TestRequest.Begin creates.
 */
using System;
using System.Data;
using System.Reflection;
using System.Web.SessionState;
using MVPClassLib.General;
using Xunit;

namespace MVPClassLib.Tests
{
    public class SessionTests
    {
        [Fact]
        public void StateLivesInTheCurrentSession()
        {
            TestRequest.Begin();
            DataTable records = new DataTable();

            Assert.False(StateManager.Exist("Records"));
            Assert.False(StateManager.IsValidSession("Records"));
            // Reading a key that was never saved throws instead of returning null.
            Assert.Throws<NullReferenceException>(() => StateManager.GetState<DataTable>("Records"));

            StateManager.SaveState("Records", records);
            Assert.True(StateManager.Exist("Records"));
            Assert.True(StateManager.IsValidSession("Records"));
            // Same instance, not a copy: the in-process session holds the object itself.
            Assert.Same(records, StateManager.GetState<DataTable>("Records"));

            StateManager.RemoveState("Records");
            Assert.False(StateManager.Exist("Records"));
        }

        [Fact]
        public void CurrentUserKeepsEachValueForTheNextRequest()
        {
            SessionStateItemCollection session = TestRequest.Begin();
            // Covers each public static property of CurrentUser found by reflection. In a fresh
            // session each value must be its type's default, with strings empty rather than null.
            PropertyInfo[] properties = typeof(CurrentUser).GetProperties(BindingFlags.Public | BindingFlags.Static);
            object[] values = new object[properties.Length];
            for (int i = 0; i < properties.Length; i++)
            {
                Type type = properties[i].PropertyType;
                Assert.Equal(type == typeof(string) ? (object)string.Empty : Activator.CreateInstance(type), properties[i].GetValue(null));
            }
            for (int i = 0; i < properties.Length; i++)
            {
                Type type = properties[i].PropertyType;
                // Gives distinct values: ints get their index plus 1, bools get true, strings get
                // the property's own name.
                values[i] = type == typeof(int) ? (object)(i + 1) : type == typeof(bool) ? (object)true : properties[i].Name;
                properties[i].SetValue(null, values[i]);
            }

            // A new request that shares the old items must see every value again, so the values
            // are carried by the session items.
            TestRequest.Begin(session);
            for (int i = 0; i < properties.Length; i++)
            {
                Assert.Equal(values[i], properties[i].GetValue(null));
            }
        }

        [Fact]
        public void LoggedInUserStartsAsTheUser()
        {
            TestRequest.Begin();
            // LoggedInUserId follows UserId when only UserId is set.
            CurrentUser.UserId = 42;

            Assert.Equal(42, CurrentUser.LoggedInUserId);
        }
    }
}
