/*
 * Typed, static access to per-user values held in the ASP.NET session through StateManager, with
 * each property stored under a session key equal to its own name. Every getter first seeds a
 * default (0, empty string or false) when the key is missing, so the GetState call that follows
 * never meets a missing key. Setters write straight through, so values last as long as the session
 * and are shared by all requests in it. All members need HttpContext.Current with session state
 * enabled.
 */
using System.Web;

namespace MVPClassLib.General
{
    public class CurrentUser
    {
        public static int UserId
        {
            get
            {
                // Seeding before reading matters because GetState throws on a missing key, so on a
                // new session this getter returns 0.
                if (!StateManager.Exist("UserId"))
                {
                    StateManager.SaveState("UserId", 0);
                }
                return StateManager.GetState<int>("UserId");
            }
            set
            {
                StateManager.SaveState("UserId", value);
            }
        }
        public static string UserName
        {
            get
            {
                if (!StateManager.Exist("UserName"))
                {
                    StateManager.SaveState("UserName", string.Empty);
                }
                return StateManager.GetState<string>("UserName");
            }
            set
            {
                // Assigning null stores null, which Exist treats as missing, so the next read
                // reseeds the key and returns an empty string rather than null.
                StateManager.SaveState("UserName", value);
            }
        }
        public static string SessionID
        {
            get
            {
                if (!StateManager.Exist("SessionID"))
                {
                    StateManager.SaveState("SessionID", string.Empty);
                }
                return StateManager.GetState<string>("SessionID");
            }
            set
            {
                StateManager.SaveState("SessionID", value);
            }
        }
        public static string MachineName
        {
            get
            {
                if (!StateManager.Exist("MachineName"))
                {
                    StateManager.SaveState("MachineName", string.Empty);
                }
                return StateManager.GetState<string>("MachineName");
            }
            set
            {
                StateManager.SaveState("MachineName", value);
            }
        }
        public static string UserEmailID
        {
            get
            {
                if (!StateManager.Exist("UserEmailID"))
                {
                    StateManager.SaveState("UserEmailID", string.Empty);
                }
                return StateManager.GetState<string>("UserEmailID");
            }
            set
            {
                StateManager.SaveState("UserEmailID", value);
            }
        }
        public static string IpAddress
        {
            get
            {
                if (!StateManager.Exist("IpAddress"))
                {
                    StateManager.SaveState("IpAddress", string.Empty);
                }
                return StateManager.GetState<string>("IpAddress");
            }
            set
            {
                StateManager.SaveState("IpAddress", value);
            }
        }
        public static int MenuId
        {
            get
            {
                // MenuId reads 0 until some code sets it, using the same seed-then-read pattern as
                // UserId.
                if (!StateManager.Exist("MenuId"))
                {
                    StateManager.SaveState("MenuId", 0);
                }
                return StateManager.GetState<int>("MenuId");
            }
            set
            {
                StateManager.SaveState("MenuId", value);
            }
        }
        public static int LoggedInUserId
        {
            get
            {
                if (!StateManager.Exist("LoggedInUserId"))
                {
                    // Unlike the other properties, the default here is copied from UserId on the
                    // first read. For example, UserId 42 with no LoggedInUserId stored makes this
                    // getter store and return 42, and later changes to UserId no longer affect it.
                    StateManager.SaveState("LoggedInUserId", UserId);
                }
                return StateManager.GetState<int>("LoggedInUserId");
            }
            set
            {
                StateManager.SaveState("LoggedInUserId", value);
            }
        }
        public static string LoggedInUserEmailID
        {
            get
            {
                if (!StateManager.Exist("LoggedInUserEmailID"))
                {
                    StateManager.SaveState("LoggedInUserEmailID", string.Empty);
                }
                return StateManager.GetState<string>("LoggedInUserEmailID");
            }
            set
            {
                StateManager.SaveState("LoggedInUserEmailID", value);
            }
        }
        public static bool IsAdminUser
        {
            get
            {
                // A missing flag reads as false, so a session that never set it is treated as
                // non-admin.
                if (!StateManager.Exist("IsAdminUser"))
                {
                    StateManager.SaveState("IsAdminUser", false);
                }
                return StateManager.GetState<bool>("IsAdminUser");
            }
            set
            {
                StateManager.SaveState("IsAdminUser", value);
            }
        }
    }
}
