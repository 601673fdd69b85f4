/*
 * Holds the single process-wide login state: who is signed in and at which level. LogIn first
 * compares against the admin ID and password in the application settings. Otherwise it looks up a
 * matching ID and password row in the User table through DataBase and takes the name and level
 * from the first match. LogOut returns to Guest. Every level change goes through the UserLevel
 * setter, which raises LoginChanged and updates the main form's message filter; LogIn and LogOut
 * then raise UserChanged, so LoginChanged always fires before UserChanged.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;

namespace CIM
{
    internal class User
    {
        static object _sync = new object();

        /// <summary>
        /// 싱글톤 인스턴스
        /// </summary>
        private static User _instance = null;
        public static User Instance
        {
            get
            {
                if (_instance != null) return _instance;
                else
                {
                    // The second null test inside the lock stops two threads that both saw null
                    // from each creating an instance.
                    lock (_sync) if (_instance == null) _instance = new User();
                    return _instance;
                }
            }
        }

        public event Action<UserLevel> LoginChanged;
        public event Action UserChanged;

        string _userID = "Guest";
        string _userName = "Guest";
        UserLevel _userLevel = UserLevel.Guest;

        public User()
        {
            // Empty handlers keep both events non-null, so they can be raised without a null
            // check.
            LoginChanged += new Action<UserLevel>(e => { });
            UserChanged += new Action(() => { });
            _userLevel = UserLevel.Guest;
        }
        public void OnUserChanged()
        {
            UserChanged();
        }
        public DataRow[] Select()
        {
            return DataBase.Instance.Select("User", "", "");
        }
        public DataRow[] Select(string filter)
        {
            return DataBase.Instance.Select("User", filter, "");
        }

        static string EscapeFilterValue(string value)
        {
            // Doubles single quotes so a value stays inside its quoted filter literal; for
            // example, O'Neil becomes O''Neil.
            return value == null ? null : value.Replace("'", "''");
        }

        public bool LogIn(string userID, string password)
        {
            if (userID == ConfigurationManager.AppSettings["AdminID"] && password == ConfigurationManager.AppSettings["AdminPassword"])
            {
                _userID = userID;
                _userName = "Admin";
                UserLevel = UserLevel.Admin;
                UserChanged();
                return true;
            }
            string stmt = string.Format("ID='{0}' AND Password='{1}'", EscapeFilterValue(userID), EscapeFilterValue(password));
            DataRow[] rows = this.Select(stmt);

            // When no row matches, the login fails and the current user and level are left as they
            // were.
            if (rows == null || rows.Length == 0) return false;
            DataRow row = rows.FirstOrDefault();

            _userID = userID;
            _userName = ParamUtil.Nvl(row["Name"]);
            // Passes 0 as the fallback to Nvl before the cast to UserLevel.
            UserLevel = (UserLevel)ParamUtil.Nvl(row["Level"], 0);
            UserChanged();
            return true;
        }

        public void LogOut()
        {
            _userID = "Guest";
            _userName = "Guest";
            UserLevel = UserLevel.Guest;
            UserChanged();
        }

        public override string ToString()
        {
            return string.Format("{0}[{1}]", _userID, UserLevel);
        }
        public bool IsLogin { get { return UserLevel != UserLevel.Guest; } }
        public string UserID { get { return _userID; } }
        public string UserName { get { return _userName; } }
        public UserLevel UserLevel
        {
            get { return _userLevel; }
            set
            {
                // Assigning the current level does nothing, so LoginChanged fires only on a real
                // change, while UserChanged is still raised by LogIn and LogOut.
                if (_userLevel == value) return;
                _userLevel = value;
                LoginChanged.DynamicInvoke(_userLevel);
                // The filter sees a login for any level other than Guest, which is the same test
                // IsLogin uses.
                MainSystem.MainForm.m_msgFilter.LoginState = _userLevel != UserLevel.Guest;
            }
        }
    }
}
