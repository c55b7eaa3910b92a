/*
 * Thin static wrapper over HttpContext.Current.Session that stores, tests, reads and removes
 * values by key. A key that holds null counts as absent in every member.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace MVPClassLib.General
{
    public class StateManager
    {
        public static void SaveState(string key, object obj)
        {
            HttpContext.Current.Session[key] = obj;
        }
        public static bool Exist(string key)
        {
            if (HttpContext.Current.Session[key] == null)
                return false;
            else return true;
        }
        public static T GetState<T>(string key)
        {
            if (HttpContext.Current.Session[key] == null)
            {
                // Reading a missing key throws NullReferenceException, and a stored value of
                // another type fails the cast, so callers test Exist first or seed a default.
                throw new NullReferenceException();
            }
            return (T)HttpContext.Current.Session[key];
        }
        public static bool IsValidSession(string key)
        {
            if (HttpContext.Current.Session[key] == null)
                return false;
            else return true;
        }
        public static void RemoveState(string key)
        {
            if (Exist(key))
            {
                HttpContext.Current.Session.Remove(key);
            }
        }
    }
}
